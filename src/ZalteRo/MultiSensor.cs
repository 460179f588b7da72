/*
 * Holds a multi-sensor device's settings: IR codes, receiver buttons, the ONLEDs, EnableSensors,
 * ParamSensors and EnableBroads arrays, sensor logic blocks and three security entries. It moves
 * them to and from the device through CsConst.mySends. DownloadSensorInfosToDevice sends requests
 * one at a time and, after each AddBufToSndList call that returns true, reads the reply fields
 * from CsConst.myReceiveTmp.myRevBuf. UploadSensorInfosToDevice writes the same fields back using
 * matching payload layouts. Both methods take a name such as "subnet-device\remark" and an active
 * page (0 for all, 1 to 5 for one section), and both return false at the first failed mandatory
 * exchange. CsConst.isBackUp and CsConst.isRestore widen what is read or written, and
 * ReadDefaultInfo runs a full backup download in edit mode 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Timers;
using System.Resources;
using System.Xml.Serialization;
using System.Net.Sockets;

namespace ZalteRo
{
    /// <summary>
    /// Serializable, so the whole configuration can be stored, nested lists included; its public
    /// fields are exactly what the upload and download methods exchange with the device.
    /// </summary>
    [System.Serializable]
    public class MultiSensor : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Matched against CsConst.myOFFlineData[].intOFFlineDeviceIndex in ReadDefaultInfo to find
        /// this device's type.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// Holds "subnet-device\remark". A backup download rebuilds it from the name the device
        /// reports, and ReadDefaultInfo passes it to both the download and the backup buffer.
        /// </summary>
        public string Devname;
        public byte bytDelay;
        /// <summary>
        /// One entry per IR key. A backup download creates KeyID 1..240 and sets Enable to 1 only
        /// for keys the device reports as stored.
        /// </summary>
        public List<UVCMD.IRCode> IRCodes;
        /// <summary>
        /// Receiver buttons in BtnNum order, replaced on every download of page 2.
        /// </summary>
        public List<IRReceive> IrReceiver;
        /// <summary>
        /// Logic blocks with IDs 1..n. A download creates 20 of them, or 10 for device types in
        /// RENVETO8in1DeviceTypewith12logic, in ID order.
        /// </summary>
        public List<Logic> logic;
        /// <summary>
        /// A download of page 5 builds three entries here, with bytSeuID 1, 2 and 3.
        /// </summary>
        public List<UVCMD.SecurityInfo> fireset;
        /// <summary>
        /// Five bytes, filled from the 0xDB3E reply using the count byte the device returns. An
        /// upload sends only the first two, preceded by a count of 2.
        /// </summary>
        public byte[] ONLEDs =  new byte[5];
        /// <summary>
        /// Only the first seven bytes go to and from the device, through 0x165E and 0x1660; logic
        /// blocks carry their own copy in Logic.EnableSensors.
        /// </summary>
        public byte[] EnableSensors = new byte[15];
        /// <summary>
        /// Only the first nine bytes are used, and only for device types in
        /// RENVETO8in1DeviceTypeWithConstLux.
        /// </summary>
        public byte[] EnableBroads = new byte[15];
        /// <summary>
        /// Index 0 is exchanged through 0x1641/0x1643 and index 1 through 0x166E/0x1670. The
        /// remaining bytes are not exchanged by these methods.
        /// </summary>
        public byte[] ParamSensors = new byte[15];
        /// <summary>
        /// Mode byte for each of the 40 receiver buttons, indexed by BtnNum - 1. The upload sends
        /// all 40 bytes in one packet, so a slot whose button is not in IrReceiver keeps whatever
        /// value the array already held.
        /// </summary>
        public byte[] ArayTmpMode = new byte[40];

        /// <summary>
        /// DownloadSensorInfosToDevice sets indices 0 to 4 to true after it handles pages 1 to 5
        /// respectively; nothing in this class sets them back to false.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];

        /// <summary>
        /// One IR receiver button, with its mode, its remark, and the control targets read during a
        /// backup.
        /// </summary>
        [Serializable]
        public class IRReceive
        {
            /// <summary>
            /// Must lie in 1..40, because both methods index the 40-byte ArayTmpMode with BtnNum -
            /// 1.
            /// </summary>
            public int BtnNum;
            public string IRBtnRemark;
            /// <summary>
            /// In a backup download this mode byte decides how many target slots are requested: 1,
            /// 49, 98 or 99.
            /// </summary>
            public byte IRBtnModel;
            /// <summary>
            /// Filled only when backing up, through 0x1676, and written back only when restoring,
            /// through 0x1678.
            /// </summary>
            public List<UVCMD.ControlTargets> TargetInfo;
        }

        /// <summary>
        /// One of the two UV entries of a Logic. UvNum and UVCondition travel inside the logic
        /// record; the remark, AutoOff and OffTime travel separately through 0x164C (read) and
        /// 0x164E (write).
        /// </summary>
        [Serializable]
        public class UVSet
        {
            /// <summary>
            /// When the UVSet is null, the uploaded record uses 201 for UV1 and 202 for UV2. A
            /// download passes the device value through HDLPF.IsNumStringMode with the bounds 201
            /// and 248.
            /// </summary>
            public byte UvNum;
            public string UvRemark;
            /// <summary>
            /// A downloaded value above 1 is replaced by 0.
            /// </summary>
            public byte UVCondition;
            public bool AutoOff;
            /// <summary>
            /// Sent as two bytes, high then low; for example, 600 goes out as 2 and 88. A
            /// downloaded value above 3600 becomes 1.
            /// </summary>
            public int OffTime;
            public byte state;//用于检测点击的UV状态下的开关多防继电器
        }

        /// <summary>
        /// One sensor logic block. Byte k of the uploaded 0x1652 record matches byte k + 26 of the
        /// 0x1650 reply read during a backup, so the two layouts can be checked against each other
        /// field by field.
        /// </summary>
        [System.Serializable]
        public class Logic
        {
            public byte ID;
            public string Remarklogic;
            public byte Enabled;
            /// <summary>
            /// A download leaves this at 0 or 1; any larger reply value is replaced by 0.
            /// </summary>
            public byte bytRelation;
            /// <summary>
            /// Only indices 0..6 are used. They are packed into one mask byte with index n at bit
            /// n, and unpacked the same way.
            /// </summary>
            public byte[] EnableSensors = new byte[15];
            /// <summary>
            /// Indices 0..6 travel in record bytes 5..11. Indices 7 and 8 travel in bytes 18 and
            /// 19, but only for temperature-capable device types.
            /// </summary>
            public byte[] Paramters = new byte[20];
            public UVSet UV1;
            public UVSet UV2;
            /// <summary>
            /// Targets written and read under the logic's own ID.
            /// </summary>
            public List<UVCMD.ControlTargets> SetUp;
            /// <summary>
            /// Targets written and read under ID + nCount. nCount is 20, or 10 for 12-logic types,
            /// so for example logic 3 uses 23 or 13.
            /// </summary>
            public List<UVCMD.ControlTargets> NoSetUp;
            /// <summary>
            /// Both delays are sent high byte then low byte. A download resets either one to 0 if
            /// it exceeds 3600.
            /// </summary>
            public int DelayTimeT;
            public int DelayTimeF;
            public byte Recovery;
            /// <summary>
            /// When true, the upload sends this block's remark even outside restore mode, and
            /// clears the flag after a successful send. A download sets it to false for enabled
            /// blocks.
            /// </summary>
            public bool isSaveRemark;
        }

        /// <summary>
        /// Ensures the four lists exist. Then, only when CsConst.MyEditMode is 0, it looks up this
        /// device's type in the offline data by DIndex; if a nonzero type is found, it runs a full
        /// backup download and registers the result in the backup buffer.
        /// </summary>
        public void ReadDefaultInfo()
        {
            // Creating missing lists here means the loop over logic below, and the upload's null
            // and Count checks, see empty lists rather than null.
            if (IRCodes == null) IRCodes = new List<UVCMD.IRCode>();
            if (IrReceiver == null) IrReceiver = new List<IRReceive>();
            if (logic == null) logic = new List<Logic>();
            if (fireset == null) fireset = new List<UVCMD.SecurityInfo>();

            if (CsConst.MyEditMode == 0)
            {
                // Stays 0 when no offline entry matches DIndex, which skips the backup. The first
                // match ends the search.
                int intType = 0;
                for (int a = 0; a < CsConst.myOFFlineData.Count; a++)
                {
                    if (CsConst.myOFFlineData[a].intOFFlineDeviceIndex == DIndex)
                    {
                        intType = CsConst.myOFFlineData[a].intDeviceType;
                        break;
                    }
                }

                if (intType != 0 )
                {
                    // Must be set before the download. It turns on the name refresh, forces the
                    // full key range 1..240 and button range 1..40, and enables reading logic
                    // details, UV settings and all targets.
                    CsConst.isBackUp = true;
                    // Page 0 reads every section. num1 and num2 are passed as 0 because backup
                    // mode replaces them with full ranges.
                    DownloadSensorInfosToDevice(Devname, 0, intType, 0, 0);
                    // Devname is evaluated after the download, so this call receives the name
                    // rebuilt from the device's reply, not the one passed to the download.
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, Devname, DIndex, true, false, false, intType);
                }

                // Runs after the backup has been registered and gives every logic block new empty
                // SetUp and NoSetUp lists.
                for (int a = 0; a < logic.Count; a++)
                {
                    logic[a].SetUp = new List<UVCMD.ControlTargets>();
                    logic[a].NoSetUp = new List<UVCMD.ControlTargets>();
                }
            }
        }

        /// <summary>
        /// Writes the selected pages to the device named in DevName: 0 for all, 1 IR code remarks
        /// and deletions, 2 receiver buttons, 3 the sensor setting arrays, 4 logic blocks, 5
        /// security entries. Outside restore mode, num1 picks the single logic ID whose full record
        /// is written. It returns false at the first failed mandatory send, and anything already
        /// sent stays on the device.
        /// </summary>
        public bool UploadSensorInfosToDevice(string DevName, int intActivePage, int DeviceType, int num1, int num2)//第半个参数标签序号,0-所有
        {
            string strShowName = DevName;
            // DevName must contain a backslash, or indexing [1] throws. The text after the
            // backslash is the remark written in restore mode.
            string strRemark = strShowName.Split('\\')[1].Trim();
            //devname1只是处理一下，方便检查，因为上层传来的就没做好处理
            DevName = strShowName.Split('\\')[0].Trim();
            // Subnet and device come from the "a-b" part before the backslash, and byte.Parse
            // throws on non-numbers or values above 255. For example, "1-20\Hall" gives subnet 1,
            // device 20 and remark "Hall".
            byte bytTargetSNet = byte.Parse(DevName.Split('-')[0].ToString());
            byte bytTarGetID = byte.Parse(DevName.Split('-')[1].ToString());

            // Restore mode first rewrites the device's main remark and abandons the whole upload
            // if that fails.
            if (CsConst.isRestore)
            {
                //写入备注名
                if(RENVETOSysPF.ModifyDeviceMainRemark(bytTargetSNet,bytTarGetID, strRemark, DeviceType))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;

                // In restore mode, progress reports 1 once the main remark is written.
                if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面按总数发送的，所以，到了别的界面这里的显示不对
                    if (CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(1);
            }
            #region 红外写入
            byte[] buf ;
            buf = null;
            if (intActivePage == 0 || intActivePage == 1)
            {
                if (IRCodes != null && IRCodes.Count != 0)
                {
                    byte nj = 0;
                    foreach (UVCMD.IRCode IRBuf in IRCodes)
                    {
                        //21/1/19新增判断：如果还原模式则不判断开关
                        if (CsConst.isRestore == false)
                        {
                            // Outside restore mode, each code marked for deletion is cleared on
                            // the device by its zero-based index, and the mark is then reset so
                            // the delete is sent only once.
                            if (IRBuf.isDeletCodes == true)
                            {
                                // KeyID is 1-based and the device index is 0-based, so KeyID 1
                                // becomes 0. byte.Parse throws if KeyID - 1 falls outside 0..255.
                                buf = new byte[1] { byte.Parse((IRBuf.KeyID - 1).ToString()) };
                                if (CsConst.mySends.AddBufToSndList(buf, 0x169A, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP) == false)
                                    return false;
                                IRBuf.isDeletCodes = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                        }

                        // Only codes with Enable == 1 are considered. Their remark is written in
                        // restore mode, or when isSaveRemark marks it for saving.
                        if (IRBuf.Enable == 1)//存在则发送
                        {
                            //20/12/6修改，还原模式下才判断备注
                            if ((CsConst.isRestore) || (IRBuf.isSaveRemark))
                            {
                                //录入备注
                                byte[] bytBuf = new byte[20];
                                // The remark is converted with HDLUDP.StringToByte and cut or
                                // zero-padded to exactly 20 bytes in bytBuf.
                                string strBuf = IRBuf.Remark1;
                                byte[] bytStrBuf = HDLUDP.StringToByte(strBuf);
                                if (bytStrBuf.Length > 20)
                                    Array.Copy(bytStrBuf, 0, bytBuf, 0, 20);
                                else
                                    Array.Copy(bytStrBuf, 0, bytBuf, 0, bytStrBuf.Length);

                                // The 20 bytes go out as two 12-byte packets of the form [key
                                // index, half, 10 remark bytes]: half 0 carries bytes 0..9 and
                                // half 1 carries bytes 10..19. The download reads the halves back
                                // the same way with 0x168E.
                                byte[] bytBuff = new byte[12];
                                bytBuff[0] = byte.Parse((IRBuf.KeyID - 1).ToString());
                                bytBuff[1] = 0;
                                for (int i = 0; i <= 9; i++)
                                    bytBuff[2 + i] = bytBuf[i];

                                if (CsConst.mySends.AddBufToSndList(bytBuff, 0x1690, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                                    HDLUDP.TimeBetwnNext(20);
                                else
                                    return false;

                                // The same buffer is reused; only the half number and the ten data
                                // bytes change before the second send.
                                bytBuff[1] = 1;
                                for (int i = 0; i <= 9; i++)
                                    bytBuff[2 + i] = bytBuf[10 + i];

                                if (CsConst.mySends.AddBufToSndList(bytBuff, 0x1690, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                                    HDLUDP.TimeBetwnNext(20);
                                else
                                    return false;

                                // nj counts only codes whose remark was sent, so this progress
                                // stays within 0..9. For example, the 120th sent code out of 240
                                // reports 119*10/240 = 4.
                                if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面按总数发送的，所以，到了别的界面这里的显示不对
                                    if (CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(nj * 10 / IRCodes.Count);
                                nj++;
                            }
                        }
                    }
                }
            }
             #endregion
            #region 红外接收  备注基本写进去的按钮不用再发送命令
            // Page 2: the mode table first, then each button's remark, then in restore mode its
            // targets.
            if (intActivePage == 0 || intActivePage == 2)
            {
                if (IrReceiver != null && IrReceiver.Count != 0)
                {
                    // Each button's mode is written into ArayTmpMode at BtnNum - 1 before the
                    // whole 40-byte table goes out in one 0x1674 packet. A BtnNum outside 1..40
                    // throws here.
                    for (int i = 0; i < IrReceiver.Count; i++)
                    {
                        ArayTmpMode[IrReceiver[i].BtnNum - 1] = IrReceiver[i].IRBtnModel;
                    }

                    // If the mode table cannot be sent, the upload stops before any remark is
                    // written.
                    if (CsConst.mySends.AddBufToSndList(ArayTmpMode, 0x1674, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                    {
                        byte nj = 0;
                        HDLUDP.TimeBetwnNext(20);
                        // Each remark packet is [BtnNum, 20 remark bytes], cut or zero-padded the
                        // same way as the IR code remarks.
                        foreach (IRReceive DGBuf in IrReceiver)
                        {
                            buf = new byte[21];
                            buf[0] = Convert.ToByte(DGBuf.BtnNum);
                            string strBuf = DGBuf.IRBtnRemark;
                            byte[] bytStrBuf = HDLUDP.StringToByte(strBuf);
                            if (bytStrBuf.Length > 20)
                                Array.Copy(bytStrBuf, 0, buf, 1, 20);
                            else
                                Array.Copy(bytStrBuf, 0, buf, 1, bytStrBuf.Length);

                            if (CsConst.mySends.AddBufToSndList(buf, 0x167C, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))//经过测试发现如果是先写备注的话可能会因为如果没有100的备注远程给界面表示反应失败，下让循环不走
                                HDLUDP.TimeBetwnNext(20);
                            else
                                return false;

                            // Targets are written only in restore mode, and slots whose Type is 0
                            // or 255 are skipped. Each packet is [button, slot ID, Type, subnet,
                            // device, Param1..Param4]; bytes 2..8 correspond to reply bytes 28..34
                            // of the backup read.
                            if (CsConst.isRestore)//20/12/6修改，还原模式下才判断备注
                            {
                                if (DGBuf.TargetInfo != null && DGBuf.TargetInfo.Count != 0)
                                    foreach (UVCMD.ControlTargets DG in DGBuf.TargetInfo)
                                    {
                                        UVCMD.ControlTargets DGBufKey = (UVCMD.ControlTargets)DG;
                                        if (DGBufKey.Type != 0 && DGBufKey.Type != 255)
                                        {
                                            buf = new byte[9];
                                            buf[0] = Convert.ToByte(DGBuf.BtnNum);
                                            buf[1] = DGBufKey.ID;
                                            buf[2] = DGBufKey.Type;
                                            buf[3] = DGBufKey.SubnetID;
                                            buf[4] = DGBufKey.DeviceID;
                                            buf[5] = DGBufKey.Param1;
                                            buf[6] = DGBufKey.Param2;
                                            buf[7] = DGBufKey.Param3;
                                            buf[8] = DGBufKey.Param4;
                                            if (CsConst.mySends.AddBufToSndList(buf, 0x1678, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))//经过测试发现如果是先写备注的话可能会因为如果没有100的备注远程给界面表示反应失败，下让循环不走
                                                HDLUDP.TimeBetwnNext(20);
                                            else
                                                return false;
                                        }
                                    }
                            }
                            // Progress runs from 10 to 19 across the buttons. For example, the
                            // 20th of 40 reports 19*10/40 + 10 = 14.
                            if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面按总数发送的，所以，到了别的界面这里的显示不对
                                if (CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(nj * 10 / IrReceiver.Count + 10);
                            nj++;
                        }
                    }
                    else
                        return false;

                }
            }
            #endregion
            #region 指示灯 开关 模式 继电器延时开关
            // Page 3: four packets in a fixed order, each of which aborts the upload on failure,
            // plus the broadcast table for constant-lux types.
            if (intActivePage == 0 || intActivePage == 3)
            {
                buf = new byte[3];
                // The payload is a count of 2 followed by ONLEDs[0] and ONLEDs[1]. The download
                // copies its reply using the count byte the device returns.
                buf[0] = 2;
                Array.Copy(ONLEDs, 0, buf, 1, 2);
                if (CsConst.mySends.AddBufToSndList(buf , 0xDB3C, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                    HDLUDP.TimeBetwnNext(20);
                else
                    return false;

                if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面按总数发送的，所以，到了别的界面这里的显示不对
                    if (CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(21);

                buf = new byte[7];
                Array.Copy(EnableSensors, 0, buf, 0, 7);
                if (CsConst.mySends.AddBufToSndList(buf, 0x1660, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                    HDLUDP.TimeBetwnNext(20);
                else
                    return false;

                if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面按总数发送的，所以，到了别的界面这里的显示不对
                    if (CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(22);

                // Four-byte payload in which only byte 0 is set, from ParamSensors[0]; bytes 1..3
                // stay 0.
                buf = new byte[4];
                Array.Copy(ParamSensors, 0, buf, 0, 1);
                if (CsConst.mySends.AddBufToSndList(buf, 0x1643, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                    HDLUDP.TimeBetwnNext(20);
                else
                    return false;

                if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面按总数发送的，所以，到了别的界面这里的显示不对
                    if (CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(23);

                // ParamSensors[1] travels alone in a one-byte 0x1670 packet.
                buf = new byte[1];
                Array.Copy(ParamSensors, 1, buf, 0, 1);
                if (CsConst.mySends.AddBufToSndList(buf, 0x1670, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                    HDLUDP.TimeBetwnNext(20);
                else
                    return false;

                if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面按总数发送的，所以，到了别的界面这里的显示不对
                    if (CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(24);

                //增广播 2017-08-29
                if (Eightin1DeviceTypeList.RENVETO8in1DeviceTypeWithConstLux.Contains(DeviceType))
                {
                    // Sent only for device types in RENVETO8in1DeviceTypeWithConstLux. Unlike the
                    // packets above, a failed send here does not abort the upload.
                    buf = new byte[9];
                    Array.Copy(EnableBroads, 0, buf, 0, 9);
                    if (CsConst.mySends.AddBufToSndList(buf, 0x16AB, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                        HDLUDP.TimeBetwnNext(20);
                }
                if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面按总数发送的，所以，到了别的界面这里的显示不对
                    if (CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(30);
            }
            #endregion
            #region 传感器逻辑扭备注
            // Page 4: the enable table, then remarks, then full records, and in restore mode UV
            // remarks and targets.
            if (intActivePage == 0 || intActivePage == 4)
            {
                // nCount is the offset between a logic's ID and the ID its NoSetUp targets are
                // stored under: 20 normally, 10 for types in RENVETO8in1DeviceTypewith12logic.
                int nCount = 20;
                if (Eightin1DeviceTypeList.RENVETO8in1DeviceTypewith12logic.Contains(DeviceType))
                    nCount = 10;

                if (logic != null && logic.Count != 0)
                {
                    // The enable flags go out as one byte per block in list order. A download
                    // builds that order as ID 1, 2, 3 and so on.
                    buf = new byte[logic.Count];
                    for (byte i = 0; i < logic.Count; i++)
                    {
                        buf[i] = logic[i].Enabled;
                    }
                    // If the enable table fails, no block's remark or record is sent.
                    if (CsConst.mySends.AddBufToSndList(buf, 0x165C, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                        //20/12/6修改，增加判断增加备注
                        foreach (Logic logicBuf in logic)
                        {
                            // A remark is sent for enabled blocks in restore mode, or whenever
                            // isSaveRemark is set. isSaveRemark is cleared only after a successful
                            // send.
                            if ((((CsConst.isRestore) && (logicBuf.Enabled == 1)) || (logicBuf.isSaveRemark)))
                            {
                                buf = new byte[21];
                                buf[0] = logicBuf.ID;

                                string strBuf = logicBuf.Remarklogic;
                                byte[] bytStrBuf = HDLUDP.StringToByte(strBuf);
                                if (bytStrBuf.Length > 20)
                                    Array.Copy(bytStrBuf, 0, buf, 1, 20);
                                else
                                    Array.Copy(bytStrBuf, 0, buf, 1, bytStrBuf.Length);

                                // IsCheckParam1 and bytParam1 carry the logic ID for this one
                                // exchange. The flag is cleared on both the success path and the
                                // failure path, so later sends do not inherit it.
                                CsConst.IsCheckParam1 = true;
                                CsConst.bytParam1 = buf[0];

                                if (CsConst.mySends.AddBufToSndList(buf, 0x164A, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                                {
                                    logicBuf.isSaveRemark = false;
                                    HDLUDP.TimeBetwnNext(20);
                                }
                                else
                                {
                                    CsConst.IsCheckParam1 = false;
                                    return false;
                                }

                                CsConst.IsCheckParam1 = false;
                            }

                            // The full 21-byte record goes out for the block whose ID equals num1,
                            // or, in restore mode, for every enabled block.
                            if (((logicBuf.ID == num1) || ((CsConst.isRestore) && (logicBuf.Enabled == 1))))
                            {
                                buf = new byte[21];
                                buf[0] = logicBuf.ID;
                                buf[1] = logicBuf.bytRelation;
                                // Packs EnableSensors[0..6] so that index n becomes bit n: it
                                // walks from index 6 down, shifting left and ORing in the next
                                // flag. For example, {1,0,1,0,0,0,0} gives 0b0000101 = 5, which
                                // the download unpacks with BitStatus & (1 << n).
                                int tStr = 0;
                                for (byte nj = 0; nj <= 6; nj++)
                                {
                                    tStr = tStr << 1 | logicBuf.EnableSensors[6 - nj];
                                }
                                buf[2] = (byte)tStr;
                                // Sent high byte then low byte. For example, a DelayTimeT of 300
                                // becomes 1 and 44, which the download rebuilds as 1*256 + 44.
                                buf[3] = (byte)(logicBuf.DelayTimeT / 256);
                                buf[4] = (byte)(logicBuf.DelayTimeT % 256);
                                Array.Copy(logicBuf.Paramters, 0, buf, 5, 7);
                                // If a UVSet is null, 201 or 202 stays in its slot and the
                                // condition byte that follows stays 0.
                                buf[12] = 201;
                                buf[14] = 202;
                                if (logicBuf.UV1 != null)
                                {
                                    buf[12] = logicBuf.UV1.UvNum;
                                    buf[13] = logicBuf.UV1.UVCondition;
                                }
                                if (logicBuf.UV2 != null)
                                {
                                    buf[14] = logicBuf.UV2.UvNum;
                                    buf[15] = logicBuf.UV2.UVCondition;
                                }
                                // Convert.ToByte throws when DelayTimeF is negative or 65536 or
                                // more, whereas DelayTimeT above uses plain casts that wrap
                                // instead.
                                buf[16] = System.Convert.ToByte(logicBuf.DelayTimeF / 256);
                                buf[17] = System.Convert.ToByte(logicBuf.DelayTimeF % 256);

                                //--2017-08-10增加温度的高低
                                if (Eightin1DeviceTypeList.RENVETO8in1DeviceTypewithTemperature.Contains(DeviceType))
                                {
                                    // Bytes 18 and 19 carry Paramters[7] and Paramters[8] only for
                                    // temperature-capable types; otherwise they stay 0.
                                    buf[18] = System.Convert.ToByte(logicBuf.Paramters[7]);
                                    buf[19] = System.Convert.ToByte(logicBuf.Paramters[8]);
                                }

                                if (CsConst.mySends.AddBufToSndList(buf, 0x1652, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                                    HDLUDP.TimeBetwnNext(20);
                                else
                                    return false;

                                // In restore mode, each present UVSet also gets a 24-byte packet:
                                // [UvNum, 20 remark bytes, AutoOff, OffTime high, OffTime low].
                                // Byte k of this packet matches reply byte k + 26 of the 0x164C
                                // read. These sends pass false as the sixth argument, and their
                                // failure does not abort the upload.
                                if (CsConst.isRestore)
                                {
                                    //备注
                                    if (logicBuf.UV1 != null)
                                    {
                                    buf = new byte[24];
                                    buf[0] = Convert.ToByte(logicBuf.UV1.UvNum);

                                    byte[] bytStrBuf = HDLUDP.StringToByte(logicBuf.UV1.UvRemark);
                                    if (bytStrBuf.Length > 20)
                                        Array.Copy(bytStrBuf, 0, buf, 1, 20);
                                    else
                                        Array.Copy(bytStrBuf, 0, buf, 1, bytStrBuf.Length);

                                    // When AutoOff is false, byte 21 keeps its default of 0.
                                    if (logicBuf.UV1.AutoOff)
                                        buf[21] = 1;
                                    int nnf = Convert.ToInt32(logicBuf.UV1.OffTime);
                                    buf[22] = Convert.ToByte(nnf / 256);
                                    buf[23] = Convert.ToByte(nnf % 256);
                                    if (CsConst.mySends.AddBufToSndList(buf, 0x164E, bytTargetSNet, bytTarGetID, false, false, true, false, DevicestrIP))
                                        HDLUDP.TimeBetwnNext(20);
                                    }

                                    if (logicBuf.UV2 != null)
                                    {
                                    buf = new byte[24];
                                    buf[0] = Convert.ToByte(logicBuf.UV2.UvNum);

                                    byte[] bytStrBuf = HDLUDP.StringToByte(logicBuf.UV2.UvRemark);
                                    if (bytStrBuf.Length > 20)
                                        Array.Copy(bytStrBuf, 0, buf, 1, 20);
                                    else
                                        Array.Copy(bytStrBuf, 0, buf, 1, bytStrBuf.Length);

                                    if (logicBuf.UV2.AutoOff)
                                        buf[21] = 1;
                                    int nnf = Convert.ToInt32(logicBuf.UV2.OffTime);
                                    buf[22] = Convert.ToByte(nnf / 256);
                                    buf[23] = Convert.ToByte(nnf % 256);
                                    if (CsConst.mySends.AddBufToSndList(buf, 0x164E, bytTargetSNet, bytTarGetID, false, false, true, false, DevicestrIP))
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                }
                                // Restore mode then writes SetUp targets under the logic's ID and
                                // NoSetUp targets under ID + nCount. Both use 0x1656 with the same
                                // nine-byte layout as the receiver targets, skipping Type 255 and
                                // 3.
                                if (CsConst.isRestore)
                                {
                                    if (logicBuf.SetUp != null && logicBuf.SetUp.Count != 0)
                                    {
                                        foreach (UVCMD.ControlTargets SU in logicBuf.SetUp)
                                        {
                                            UVCMD.ControlTargets KeyBuf = (UVCMD.ControlTargets)SU;
                                            if (KeyBuf.Type != 255 && KeyBuf.Type != 3)//20/11/24修改=3cmd不是0x10不在设置范围
                                            {
                                                buf = new byte[9];
                                                buf[0] = logicBuf.ID;
                                                buf[1] = KeyBuf.ID;
                                                buf[2] = KeyBuf.Type;
                                                buf[3] = KeyBuf.SubnetID;
                                                buf[4] = KeyBuf.DeviceID;
                                                buf[5] = KeyBuf.Param1;
                                                buf[6] = KeyBuf.Param2;
                                                buf[7] = KeyBuf.Param3;
                                                buf[8] = KeyBuf.Param4;
                                                if (CsConst.mySends.AddBufToSndList(buf, 0x1656, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                                                    HDLUDP.TimeBetwnNext(20);
                                                else
                                                    return false;
                                            }
                                        }
                                    }

                                    if (logicBuf.NoSetUp != null && logicBuf.NoSetUp.Count != 0)
                                    {
                                        foreach (UVCMD.ControlTargets NoSU in logicBuf.NoSetUp)
                                        {
                                            UVCMD.ControlTargets KeyBuf = (UVCMD.ControlTargets)NoSU;
                                            if (KeyBuf.Type != 255 && KeyBuf.Type != 3)//20/11/24修改=3cmd不是0x10不在设置范围
                                            {
                                                buf = new byte[9];

                                                // For example, logic 3 is stored at 23 when nCount
                                                // is 20, or at 13 when nCount is 10. Convert.ToByte
                                                // throws if the sum exceeds 255.
                                                buf[0] = Convert.ToByte(logicBuf.ID + nCount); ;
                                                buf[1] = KeyBuf.ID;
                                                buf[2] = KeyBuf.Type;
                                                buf[3] = KeyBuf.SubnetID;
                                                buf[4] = KeyBuf.DeviceID;
                                                buf[5] = KeyBuf.Param1;
                                                buf[6] = KeyBuf.Param2;
                                                buf[7] = KeyBuf.Param3;
                                                buf[8] = KeyBuf.Param4;
                                                if (CsConst.mySends.AddBufToSndList(buf, 0x1656, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                                                    HDLUDP.TimeBetwnNext(20);
                                                else
                                                    return false;
                                            }
                                        }
                                    }
                                }
                            }
                            // Reports 30 + ID once per block, whether or not anything was sent for
                            // it, so twenty blocks cover 31..50.
                            if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面按总数发送的，所以，到了别的界面这里的显示不对
                                if (CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(30 + logicBuf.ID);

                        }
                    }
                    else
                        return false;
                }
            }
            #endregion
            #region 防火设置
            // Page 5: for each entry, a remark packet [bytSeuID, 20 bytes], then a nine-byte
            // settings packet whose bytes 5..8 stay 0. Either failure aborts the upload.
            if (intActivePage == 0 || intActivePage == 5)
            {
                if (fireset != null && fireset.Count != 0)
                {
                    foreach (UVCMD.SecurityInfo SecIBuf in fireset)
                    {
                        buf = new byte[21];

                        buf[0] = SecIBuf.bytSeuID;

                        buf[0] = SecIBuf.bytSeuID;

                        string strBuf = SecIBuf.strRemark;
                        byte[] bytStrBuf = HDLUDP.StringToByte(strBuf);
                        if (bytStrBuf.Length > 20)
                            Array.Copy(bytStrBuf, 0, buf, 1, 20);
                        else
                            Array.Copy(bytStrBuf, 0, buf, 1, bytStrBuf.Length);

                        if (CsConst.mySends.AddBufToSndList(buf, 0x1668, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                            return false;

                        buf = new byte[9];
                        buf[0] = SecIBuf.bytSeuID;
                        buf[1] = SecIBuf.bytTerms;
                        buf[2] = SecIBuf.bytSubID;
                        buf[3] = SecIBuf.bytDevID;
                        buf[4] = SecIBuf.bytArea;
                        if (CsConst.mySends.AddBufToSndList(buf, 0x166C, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                            HDLUDP.TimeBetwnNext(20);
                        else
                            return false;

                        // With three entries, bytSeuID 1, 2 and 3 report 63, 66 and 70, because
                        // the integer division gives 3, 6 and 10.
                        if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面按总数发送的，所以，到了别的界面这里的显示不对
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(10 * SecIBuf.bytSeuID / fireset.Count + 60);
                    }
                }
            }
            #endregion
            // Reports a final 100 after the requested pages, whichever page was chosen.
            if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面按总数发送的，所以，到了别的界面这里的显示不对
                if (CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(100);


            return true;
        }

        /// <summary>
        /// Reads the selected pages (numbered as in the upload) from the device and replaces the
        /// matching fields. Outside backup mode, num1..num2 pick the IR key range or receiver
        /// button range to read. Each reply is read from CsConst.myReceiveTmp.myRevBuf right after
        /// AddBufToSndList returns true and before the next request overwrites it. A failed
        /// mandatory exchange returns false and leaves the fields partly rebuilt.
        /// </summary>
        public bool DownloadSensorInfosToDevice(string DevName, int intActivePage, int DeviceType, int num1, int num2)//第半个参数标签序号,0-所有
        {
            string strShowName = DevName;
            string strRemark = strShowName.Split('\\')[1].Trim();
            //devname1只是处理一下，方便检查，因为上层传来的就没做好处理
            DevName = strShowName.Split('\\')[0].Trim();
            byte bytTargetSNet = byte.Parse(DevName.Split('-')[0].ToString());
            byte bytTarGetID = byte.Parse(DevName.Split('-')[1].ToString());

            //得到备注名，已经绝对有效
            byte[] buf;
            buf = null;
            // Backup mode reads the device's own name with 0x000E and an empty payload, then
            // rebuilds Devname from reply bytes 25..44 using HDLPF.Byte2String. For example,
            // subnet 1, device 20 and name Hall give "1-20\Hall".
            if (CsConst.isBackUp)//因为只有备份的时候才会下载，而下载的时候就纯粹的要读备注，并转换设备名，即使有备注名字已经输入--因为上层传来的并没有做处理
            {
                if (CsConst.mySends.AddBufToSndList(buf, 0x000E, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                {
                    byte[] mystring6 = new byte[20];//临时---20160831生成设备名字要使用，不然的话，界面上来的没有显示再获取一下
                    for (int nnj = 0; nnj < 20; nnj++)
                    {
                        mystring6[nnj] = CsConst.myReceiveTmp.myRevBuf[25 + nnj];
                    }

                    Devname = ((int)bytTargetSNet).ToString() + "-" + ((int)bytTarGetID).ToString() + "\\" + HDLPF.Byte2String(mystring6);
                    HDLUDP.TimeBetwnNext(20);//休息，不然接收容易出错
                }
                else
                    return false;
            }

            //读取红外码
            if (intActivePage == 0 || intActivePage == 1)
            {
                buf = new byte[2];
                // IRCodes is replaced here, so codes held before the call are lost even if a later
                // read fails.
                IRCodes = new List<UVCMD.IRCode>();
                // Backup mode ignores the caller's range and covers keys 1 to 240.
                if (CsConst.isBackUp)
                {
                    num1 = 1;
                    num2 = 240;
                }
                // Adds one placeholder per key with Enable 0; only keys the device reports get
                // Enable 1 further down. If num1 is greater than num2, the list stays empty.
                for (int i = num1; i <= num2; i++)
                {
                    UVCMD.IRCode tmpCode = new UVCMD.IRCode();
                    tmpCode.IRLength = 0;
                    tmpCode.IRLoation = 0;
                    tmpCode.KeyID = i;
                    tmpCode.Codes = "";
                    tmpCode.Remark1 = "";
                    tmpCode.Enable = 0;
                    tmpCode.isDeletCodes = false;
                    IRCodes.Add(tmpCode);
                }

                buf = new byte[0];
                int intPageCount = 0;
                byte bytTotal = 0;
                byte bytStartKey = 0;
                byte bytLastCount = 0;
                // 0x168A with an empty payload returns the number of stored keys at reply byte 26
                // and the first index to request at byte 27.
                if (CsConst.mySends.AddBufToSndList(buf, 0x168A, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                {
                    bytTotal = CsConst.myReceiveTmp.myRevBuf[26];
                    bytStartKey = CsConst.myReceiveTmp.myRevBuf[27];
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;

                //每次最多读11个有效键号
                if (bytTotal > 11)
                {
                    // Keys are fetched in pages of at most 11. For example, 25 keys give 2 full
                    // pages plus a remainder of 3, so 3 pages, the last asking for 3. 22 keys give
                    // 2 pages of 11 with bytLastCount left at 0, and 5 keys give 1 page that still
                    // asks for 11.
                    intPageCount = bytTotal / 11;
                    if (bytTotal % 11 != 0)
                    {
                        intPageCount++;
                        bytLastCount = Convert.ToByte(bytTotal % 11);
                    }
                }
                else if (bytTotal != 0 && bytTotal <= 11)
                    intPageCount = 1;

                List<byte> validKeys = new List<byte>();
                for (int i = 0; i < intPageCount; i++)
                {
                    buf = new byte[2];
                    // Each page request is [start index, count]. The reply lists up to 11 indexes
                    // at bytes 29..39 and the start index for the next page at byte 40.
                    buf[0] = bytStartKey;
                    buf[1] = 11;
                    if (i == intPageCount - 1 && bytLastCount != 0)
                        buf[1] = bytLastCount;

                    if (CsConst.mySends.AddBufToSndList(buf, 0x168C, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                    {
                        bytStartKey = CsConst.myReceiveTmp.myRevBuf[40];
                        for (int j = 0; j < buf[1]; j++)
                        {
                            // Duplicates are dropped, and the list never grows past bytTotal. For
                            // example, a page of 11 requested for a total of 5 adds at most 5
                            // indexes.
                            if (!validKeys.Contains(CsConst.myReceiveTmp.myRevBuf[29 + j]) && validKeys.Count < bytTotal)
                                validKeys.Add(CsConst.myReceiveTmp.myRevBuf[29 + j]);
                        }
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;
                }

                // A placeholder is marked enabled when its zero-based index KeyID - 1 is among the
                // reported indexes; for example, reported index 0 enables KeyID 1.
                for (int i = 0; i < IRCodes.Count; i++)
                {
                    for (int j = 0; j < validKeys.Count; j++)
                    {
                        if (IRCodes[i].KeyID - 1 == Convert.ToInt32(validKeys[j]))
                        {
                            IRCodes[i].Enable = 1;
                            break;
                        }
                    }
                }

                // For each enabled key, two 0x168E requests [index, half] each return 10 remark
                // bytes at reply bytes 29..38. These are assembled into 20 bytes, mirroring the
                // two halves the upload writes with 0x1690.
                for (int i = 0; i < IRCodes.Count; i++)
                {
                    if (IRCodes[i].Enable == 1)
                    {
                        buf = new byte[2];
                        buf[0] = Convert.ToByte(IRCodes[i].KeyID - 1);
                        buf[1] = 0;
                        byte[] bytRemark = new byte[20];
                        if (CsConst.mySends.AddBufToSndList(buf, 0x168E, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 29, bytRemark, 0, 10);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;

                        buf = new byte[2];
                        buf[0] = Convert.ToByte(IRCodes[i].KeyID - 1);
                        buf[1] = 1;
                        if (CsConst.mySends.AddBufToSndList(buf, 0x168E, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 29, bytRemark, 10, 10);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;

                        IRCodes[i].Remark1 = HDLPF.Byte2String(bytRemark);
                    }
                    // Progress moves from 0 to 10 across the whole key list. For example, key 120
                    // of 240 reports 10*120/240 = 5.
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(10 * (i + 1) / IRCodes.Count);
                }
                MyRead2UpFlags[0] = true;
            }

            if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面每种类型从开始一个个增加的,而这里是只有10个测试结果显示的----如果界面上没有会走其它程序
                if (CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(10);

            // Page 2: skipped entirely for types in RENVETO8in1DeviceTypeWithoutReceiver, but
            // MyRead2UpFlags[1] is still set in that case.
            if (intActivePage == 0 || intActivePage == 2)
            {
                //读取全部红外
                if (!Eightin1DeviceTypeList.RENVETO8in1DeviceTypeWithoutReceiver.Contains(DeviceType))
                {
                    // IrReceiver is replaced before the read, and ArayTmpMode is then refilled
                    // from reply bytes 26..65.
                    IrReceiver = new List<IRReceive>();
                    if (CsConst.mySends.AddBufToSndList(buf, 0x1672, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                    {
                        ArayTmpMode = new byte[40];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, ArayTmpMode, 0, 40);
                        HDLUDP.TimeBetwnNext(20);

                        //20/12/11修改，备份才下载，其他情况下载40个而按键没有备注的会报错
                        if (CsConst.isBackUp)
                        {
                            // Backup mode reads buttons 1..40. Otherwise num1..num2 is used and
                            // must stay within 1..40, because each button reads ArayTmpMode[i -
                            // 1].
                            num1 = 1;
                            num2 = 40;
                        }
                        for (int i = num1; i <= num2; i++)
                        {
                            IRReceive tmpIRRecevie = new IRReceive();
                            tmpIRRecevie.BtnNum = i;
                            tmpIRRecevie.IRBtnModel = ArayTmpMode[i - 1];
                            tmpIRRecevie.TargetInfo = new List<UVCMD.ControlTargets>();

                            buf = new byte[1];
                            buf[0] = Convert.ToByte(i);
                            // 0x167A [button] returns the button's remark at reply bytes 27..46.
                            if (CsConst.mySends.AddBufToSndList(buf, 0x167A, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                            {
                                byte[] bytRemark = new byte[20];
                                for (int ii = 0; ii < 20; ii++)
                                {
                                    bytRemark[ii] = CsConst.myReceiveTmp.myRevBuf[27 + ii];
                                }
                                tmpIRRecevie.IRBtnRemark = HDLPF.Byte2String(bytRemark);
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                                return false;

                            tmpIRRecevie.TargetInfo = new List<UVCMD.ControlTargets>();

                            //判断是情景还是设置
                            if (CsConst.isBackUp)
                            {
                                // The mode byte caps how many target slots are requested: 1 for
                                // modes 0, 1, 2, 3, 6, 10 and any mode not listed, 99 for 4, 5, 7
                                // and 13, 98 for 11, and 49 for 16 and 17.
                                byte MaxCount = 1;
                                ////20/10/31，修改防止上位机导出因为红外情景和联动数量不同而导致循环

                                switch (tmpIRRecevie.IRBtnModel)
                                {
                                    case 0:
                                        MaxCount = 1;
                                        break;
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 6:
                                    case 10:
                                        MaxCount = 1;
                                        break;
                                    case 4:
                                    case 5:
                                    case 7:
                                    case 13:
                                        MaxCount = 99;
                                        break;
                                    case 11:
                                        MaxCount = 98;
                                        break;
                                    case 16:
                                    case 17:
                                        MaxCount = 49;
                                        break;
                                }



                                // Slot n+1 is requested as [button, slot], and Type through Param4
                                // come from reply bytes 28..34. The loop stops at the first slot
                                // whose Type makes
                                // RENVETOSysPF.IfNReadThreeInvalidCommandsForSensor return true,
                                // and that slot is not added.
                                for (byte n = 0; n < MaxCount; n++)////20/10/31
                                {
                                    buf = new byte[2];
                                    buf[0] = (byte)i;
                                    buf[1] = (byte)(n + 1);
                                    if (CsConst.mySends.AddBufToSndList(buf, 0x1676, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                                    {
                                        UVCMD.ControlTargets Tmp = new UVCMD.ControlTargets();
                                        Tmp.ID = (byte)(n + 1);
                                        Tmp.Type = CsConst.myReceiveTmp.myRevBuf[28];
                                        Tmp.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                        Tmp.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                        Tmp.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                                        Tmp.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                                        Tmp.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                                        Tmp.Param4 = CsConst.myReceiveTmp.myRevBuf[34];

                                        /*20/12/3修改，如果是无效命令则直接break输出*/
                                        if (RENVETOSysPF.IfNReadThreeInvalidCommandsForSensor(Tmp.Type))
                                        {
                                            break;
                                        }

                                        tmpIRRecevie.TargetInfo.Add(Tmp);
                                        HDLUDP.TimeBetwnNext(20);//休息，不然接收容易出错
                                    }
                                    else
                                        return false;
                                }
                            }

                            IrReceiver.Add(tmpIRRecevie);
                            // Progress is 2 + i / 2, so button 1 reports 2 and button 40 reports
                            // 22.
                            if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面每种类型从开始一个个增加的,而这里是只有10个测试结果显示的----如果界面上没有会走其它程序
                                if (CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(2 + i / 2);
                        }
                    }
                    else
                        return false;
                }

                MyRead2UpFlags[1] = true;
            }
            if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面每种类型从开始一个个增加的,而这里是只有10个测试结果显示的----如果界面上没有会走其它程序
                if (CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(20);

            //读取指示灯 开关 模式 继电器延时开关
            if (intActivePage == 0 || intActivePage == 3 || intActivePage == 4)
            {
                // Runs only for pages 0 and 3. The count byte at reply offset 26 decides how many
                // bytes land in the five-byte ONLEDs, so a count above 5 throws.
                switch (intActivePage)
                {
                    case 0:
                    case 3:
                        if (CsConst.mySends.AddBufToSndList(buf, 0xDB3E, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, ONLEDs, 0, CsConst.myReceiveTmp.myRevBuf[26]);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            return false;
                        }

                        if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面每种类型从开始一个个增加的,而这里是只有10个测试结果显示的----如果界面上没有会走其它程序
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(21);
                        break;
                }

                // EnableSensors is read for page 4 as well as for pages 0 and 3: seven bytes from
                // reply offset 26.
                switch (intActivePage)
                {
                    case 0:
                    case 3:
                    case 4:
                        // buf is cleared here, so this read and the ParamSensors and broadcast
                        // reads that follow all go out with a null payload.
                        buf = null;
                        if (CsConst.mySends.AddBufToSndList(buf, 0x165E, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, EnableSensors, 0, 7);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;

                        if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面每种类型从开始一个个增加的,而这里是只有10个测试结果显示的----如果界面上没有会走其它程序
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(23);
                        break;
                }
                // ParamSensors[0] comes from 0x1641 and ParamSensors[1] from 0x166E, each a single
                // byte at reply offset 26. These are the single bytes the upload writes with
                // 0x1643 and 0x1670.
                if (intActivePage == 0 || intActivePage == 3)
                {

                    if (CsConst.mySends.AddBufToSndList(buf, 0x1641, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, ParamSensors, 0, 1);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;

                    if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面每种类型从开始一个个增加的,而这里是只有10个测试结果显示的----如果界面上没有会走其它程序
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(24);

                    if (CsConst.mySends.AddBufToSndList(buf, 0x166E, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                    {
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, ParamSensors, 1, 1);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                        return false;

                    if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面每种类型从开始一个个增加的,而这里是只有10个测试结果显示的----如果界面上没有会走其它程序
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(25);

                    //读取广播地址 2017-08-29
                    if (Eightin1DeviceTypeList.RENVETO8in1DeviceTypeWithConstLux.Contains(DeviceType))
                    {
                        // Nine broadcast bytes are read only for constant-lux types, mirroring the
                        // upload's 0x16AB packet.
                        if (CsConst.mySends.AddBufToSndList(buf, 0x16A9, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                        {
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, EnableBroads, 0, 9);
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                            return false;

                        if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面每种类型从开始一个个增加的,而这里是只有10个测试结果显示的----如果界面上没有会走其它程序
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(26);
                    }

                }
                MyRead2UpFlags[2] = true;
            }

            if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面每种类型从开始一个个增加的,而这里是只有10个测试结果显示的----如果界面上没有会走其它程序
                if (CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(30);

            //读取传感器逻辑
            #region
            if (intActivePage == 0 || intActivePage == 4)
            {
                // Same nCount rule as the upload: 20 blocks, or 10 for
                // RENVETO8in1DeviceTypewith12logic types.
                int nCount = 20;
                if (Eightin1DeviceTypeList.RENVETO8in1DeviceTypewith12logic.Contains(DeviceType))
                    nCount = 10;
                // buf is null here, because the EnableSensors read above always runs for pages 0
                // and 4 and clears it.
                if (CsConst.mySends.AddBufToSndList(buf, 0x165A, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                {
                    // logic is replaced, and mUse takes one enable byte per block from reply
                    // offset 26.
                    logic = new List<Logic>();
                    byte[] mUse = new byte[nCount];
                    byte[] mStr = new byte[nCount];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, mUse, 0, nCount);
                    HDLUDP.TimeBetwnNext(20);
                    for (int j = 1; j <= nCount; j++)
                    {
                        bool NoFound = true;
                        Logic tmpLogic = new Logic();

                        // The lookup only sees blocks appended earlier in this same loop. Since
                        // each j is new, it finds none, and each block ends up appended with ID j.
                        for (int JK = 0; JK < logic.Count; JK++)
                        {
                            if (logic[JK].ID == j)
                            {
                                tmpLogic = logic[JK];
                                NoFound = false;
                                break;
                            }
                        }
                        // Every block gets ID j, fresh arrays and fresh UVSets. Fields not read
                        // below therefore keep their defaults: all fields of disabled blocks, and
                        // everything but the remark outside backup mode.
                        tmpLogic.ID = (byte)j;
                        tmpLogic.EnableSensors = new byte[15];
                        tmpLogic.Paramters = new byte[20];
                        tmpLogic.Enabled = mUse[j - 1];
                        tmpLogic.UV1 = new UVSet();
                        tmpLogic.UV2 = new UVSet();
                        if (tmpLogic.Enabled == 1)
                        {
                            // Each enabled block's remark is read with 0x1648 [ID] from reply
                            // bytes 27..46, with IsCheckParam1 set only around this exchange.
                            buf = new byte[1];
                            buf[0] = Convert.ToByte(j);

                            CsConst.IsCheckParam1 = true;
                            CsConst.bytParam1 = buf[0];

                            if (CsConst.mySends.AddBufToSndList(buf, 0x1648, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                            {
                                mStr = new byte[20];
                                for (int jk = 0; jk < 20; jk++)
                                {
                                    mStr[jk] = CsConst.myReceiveTmp.myRevBuf[27 + jk];
                                }
                                tmpLogic.Remarklogic = HDLPF.Byte2String(mStr);
                                HDLUDP.TimeBetwnNext(20);//休息，不然接收容易出错

                                tmpLogic.isSaveRemark = false;
                            }

                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return false;
                            }

                            CsConst.IsCheckParam1 = false;

                            if (CsConst.isBackUp)
                            {
                                // 0x1650 [ID] returns the record: relation at 27, sensor mask at
                                // 28, DelayTimeT at 29..30, parameters at 31..37, UV1 at 38..39,
                                // UV2 at 40..41, DelayTimeF at 42..43 and two more parameters at
                                // 44..45.
                                if (CsConst.mySends.AddBufToSndList(buf, 0x1650, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                                {
                                    tmpLogic.bytRelation = CsConst.myReceiveTmp.myRevBuf[27];
                                    if (tmpLogic.bytRelation > 1)
                                        tmpLogic.bytRelation = 0;

                                    tmpLogic.EnableSensors = new byte[15];
                                    // A mask of 255 is treated as 0. Otherwise bit n becomes
                                    // EnableSensors[n], so a mask of 5 gives {1,0,1,0,0,0,0}.
                                    int BitStatus = CsConst.myReceiveTmp.myRevBuf[28];
                                    if ((byte)BitStatus == 255) BitStatus = 0;//--如果传回来是FF则默认用0
                                    for (byte nj = 0; nj <= 6; nj++)
                                    {
                                        tmpLogic.EnableSensors[nj] = Convert.ToByte((BitStatus & 1 << nj) == (1 << nj));
                                    }
                                    tmpLogic.DelayTimeT = CsConst.myReceiveTmp.myRevBuf[29] * 256 + CsConst.myReceiveTmp.myRevBuf[30];
                                    ///2022-3-18 修改20个参数结构异常的BUG
                                    byte[] tmporlogic = new byte[9];
                                    // Parameters 0..6 plus the bytes at 44 and 45 form a nine-byte
                                    // set. It is passed to RENVETOSysPF.SetLogicParam for this
                                    // device type before being copied into Paramters[0..8].
                                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 31, tmporlogic, 0, 7);
                                    tmporlogic[7] = CsConst.myReceiveTmp.myRevBuf[44];
                                    tmporlogic[8] = CsConst.myReceiveTmp.myRevBuf[45];

                                    tmporlogic = RENVETOSysPF.SetLogicParam(DeviceType, tmporlogic, tmporlogic.Length);
                                    Array.Copy(tmporlogic, 0, tmpLogic.Paramters, 0, 9);

                                    tmpLogic.UV1 = new UVSet();
                                    // Each UV number goes through HDLPF.IsNumStringMode with the
                                    // bounds 201 and 248, and any condition above 1 becomes 0.
                                    tmpLogic.UV1.UvNum = Convert.ToByte(HDLPF.IsNumStringMode(CsConst.myReceiveTmp.myRevBuf[38].ToString(), 201, 248));
                                    tmpLogic.UV1.UVCondition = CsConst.myReceiveTmp.myRevBuf[39];
                                    if (tmpLogic.UV1.UVCondition > 1) tmpLogic.UV1.UVCondition = 0;

                                    tmpLogic.UV2 = new UVSet();
                                    tmpLogic.UV2.UvNum = Convert.ToByte(HDLPF.IsNumStringMode(CsConst.myReceiveTmp.myRevBuf[40].ToString(), 201, 248));
                                    // Keeps the two UV numbers distinct: if both come back as 201,
                                    // UV2 becomes 202.
                                    if (tmpLogic.UV2.UvNum == tmpLogic.UV1.UvNum) tmpLogic.UV2.UvNum = Convert.ToByte(tmpLogic.UV1.UvNum + 1);
                                    tmpLogic.UV2.UVCondition = CsConst.myReceiveTmp.myRevBuf[41];

                                    if (tmpLogic.UV2.UVCondition > 1)
                                        tmpLogic.UV2.UVCondition = 0;

                                    tmpLogic.DelayTimeF = CsConst.myReceiveTmp.myRevBuf[42] * 256 + CsConst.myReceiveTmp.myRevBuf[43];

                                    // Delays above 3600 are reset to 0.
                                    if (tmpLogic.DelayTimeT > 3600) tmpLogic.DelayTimeT = 0;
                                    if (tmpLogic.DelayTimeF > 3600) tmpLogic.DelayTimeF = 0;

                                    HDLUDP.TimeBetwnNext(20);//休息，不然接收容易出错

                                    buf = new byte[1];
                                    buf[0] = tmpLogic.UV1.UvNum;
                                    // 0x164C [UvNum] returns the UV remark at 27..46, AutoOff at
                                    // 47 and OffTime at 48..49; an OffTime above 3600 becomes 1.
                                    // This read passes false as the sixth argument, and if it
                                    // fails the UV fields are simply left unset.
                                    if (CsConst.mySends.AddBufToSndList(buf, 0x164C, bytTargetSNet, bytTarGetID, false, false, true, false, DevicestrIP))
                                    {
                                        mStr = new byte[20];
                                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, mStr, 0, mStr.Length);
                                        tmpLogic.UV1.UvRemark = HDLPF.Byte2String(mStr);
                                        tmpLogic.UV1.AutoOff = CsConst.myReceiveTmp.myRevBuf[47] == 1;
                                        if ((CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49]) > 3600)
                                            tmpLogic.UV1.OffTime = 1;
                                        else
                                            tmpLogic.UV1.OffTime = CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49];
                                        HDLUDP.TimeBetwnNext(20);//休息，不然接收容易出错
                                    }
                                    // buf is reused with UV2's number for the same request.
                                    buf[0] = tmpLogic.UV2.UvNum;
                                    if (CsConst.mySends.AddBufToSndList(buf, 0x164C, bytTargetSNet, bytTarGetID, false, false, true, false, DevicestrIP))
                                    {
                                        mStr = new byte[20];
                                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, mStr, 0, mStr.Length);
                                        tmpLogic.UV2.UvRemark = HDLPF.Byte2String(mStr);
                                        tmpLogic.UV2.AutoOff = CsConst.myReceiveTmp.myRevBuf[47] == 1;
                                        if ((CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49]) > 3600)
                                            tmpLogic.UV2.OffTime = 1;
                                        else
                                            tmpLogic.UV2.OffTime = CsConst.myReceiveTmp.myRevBuf[48] * 256 + CsConst.myReceiveTmp.myRevBuf[49];

                                        HDLUDP.TimeBetwnNext(20);//休息，不然接收容易出错
                                    }
                                }
                                else
                                    return false;
                            }
                            // CsConst.bIsSmartReadCommands is raised before the target reads and
                            // lowered after each block.
                            CsConst.bIsSmartReadCommands = true;
                            if (CsConst.isBackUp)
                            {
                                tmpLogic.SetUp = new List<UVCMD.ControlTargets>();
                                // Up to ten SetUp slots are read with 0x1654 [ID, slot], taking
                                // Type..Param4 from reply bytes 28..34. The slot that makes
                                // IfNReadThreeInvalidCommandsForSensor return true is added before
                                // the loop stops, so unlike the receiver targets, SetUp ends with
                                // that slot.
                                for (byte n = 0; n <= 9; n++)
                                {
                                    buf = new byte[2];
                                    buf[0] = (byte)j;
                                    buf[1] = (byte)(n + 1);
                                    if (CsConst.mySends.AddBufToSndList(buf, 0x1654, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                                    {
                                        UVCMD.ControlTargets Tmp = new UVCMD.ControlTargets();
                                        Tmp.ID = (byte)(n + 1);
                                        Tmp.Type = CsConst.myReceiveTmp.myRevBuf[28];
                                        Tmp.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                        Tmp.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                        Tmp.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                                        Tmp.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                                        Tmp.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                                        Tmp.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                                        tmpLogic.SetUp.Add(Tmp);

                                        /*20/12/3修改，如果是无效命令则直接break输出，摸传感器无记录为FF*/
                                        if (RENVETOSysPF.IfNReadThreeInvalidCommandsForSensor(Tmp.Type))
                                        {
                                            break;
                                        }

                                        HDLUDP.TimeBetwnNext(20);//休息，不然接收容易出错
                                    }
                                    else
                                        return false;
                                }
                            }
                            if (CsConst.isBackUp)
                            {
                                tmpLogic.NoSetUp = new List<UVCMD.ControlTargets>();
                                // NoSetUp uses the same request with ID j + nCount. For example,
                                // block 3 asks for 23 (or 13 for 12-logic types), the same address
                                // the upload writes NoSetUp to.
                                for (byte n = 0; n <= 9; n++)
                                {
                                    buf = new byte[2];
                                    buf[0] = Convert.ToByte(j + nCount);
                                    buf[1] = (byte)(n + 1);
                                    if (CsConst.mySends.AddBufToSndList(buf, 0x1654, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                                    {
                                        UVCMD.ControlTargets Tmp = new UVCMD.ControlTargets();
                                        Tmp.ID = (byte)(n + 1);
                                        Tmp.Type = CsConst.myReceiveTmp.myRevBuf[28];
                                        Tmp.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                                        Tmp.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                                        Tmp.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                                        Tmp.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                                        Tmp.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                                        Tmp.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                                        tmpLogic.NoSetUp.Add(Tmp);

                                        /*20/12/3修改，如果是无效命令则直接break输出，摸传感器无记录为FF*/
                                        if (RENVETOSysPF.IfNReadThreeInvalidCommandsForSensor(Tmp.Type))
                                        {
                                            break;
                                        }

                                        HDLUDP.TimeBetwnNext(20);//休息，不然接收容易出错
                                    }
                                    else
                                        return false;
                                }
                            }
                        }
                        CsConst.bIsSmartReadCommands = false;
                        // Appending here leaves the list in ID order 1..nCount, the order the
                        // upload's enable table is sent in.
                        if (NoFound) logic.Add(tmpLogic);


                        // Progress is 24 + 2j, so block 10 reports 44.
                        if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面每种类型从开始一个个增加的,而这里是只有10个测试结果显示的----如果界面上没有会走其它程序
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(24 + j * 2);
                    }
                }
                else
                    return false;

                MyRead2UpFlags[3] = true;

            }
            #endregion
            if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面每种类型从开始一个个增加的,而这里是只有10个测试结果显示的----如果界面上没有会走其它程序
                if (CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(40);

            //读取防火设置
            #region
            if (intActivePage == 0 || intActivePage == 5)
            {
                // Builds three entries, bytSeuID 1 to 3, each of which needs a remark read and a
                // settings read.
                fireset = new List<UVCMD.SecurityInfo>();
                buf = new byte[1];
                for (byte nj = 1; nj <= 3; nj++)
                {
                    buf[0] = nj;

                    UVCMD.SecurityInfo SecINBuf = new UVCMD.SecurityInfo();
                    SecINBuf.bytSeuID = nj;

                    // IsCheckParam1 carries the entry number only for the remark read and is
                    // cleared before the settings read.
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = buf[0];
                    if (CsConst.mySends.AddBufToSndList(buf, 0x1666, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                    {
                        byte[] bytRemark = new byte[20];
                        for (int ii = 0; ii < 20; ii++)
                        {
                            bytRemark[ii] = CsConst.myReceiveTmp.myRevBuf[27 + ii];
                        }
                        SecINBuf.strRemark = HDLPF.Byte2String(bytRemark);
                        HDLUDP.TimeBetwnNext(20);

                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }

                    CsConst.IsCheckParam1 = false;
                    if (CsConst.mySends.AddBufToSndList(buf, 0x166A, bytTargetSNet, bytTarGetID, false, true, true, false, DevicestrIP))
                    {
                        // Settings reply: terms at 27 (values above 2 become 0), subnet at 28,
                        // device at 29 and area at 30. These match bytes 1..4 of the upload's
                        // 0x166C packet.
                        SecINBuf.bytTerms = CsConst.myReceiveTmp.myRevBuf[27];

                        if (SecINBuf.bytTerms > 2)
                            SecINBuf.bytTerms = 0;

                        SecINBuf.bytSubID = CsConst.myReceiveTmp.myRevBuf[28];
                        SecINBuf.bytDevID = CsConst.myReceiveTmp.myRevBuf[29];
                        SecINBuf.bytArea = CsConst.myReceiveTmp.myRevBuf[30];
                        HDLUDP.TimeBetwnNext(20);

                    }
                    else
                        return false;

                    fireset.Add(SecINBuf);

                    // 40 + 10*nj/4 gives 42, 45 and 47 for the three entries.
                    if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面每种类型从开始一个个增加的,而这里是只有10个测试结果显示的----如果界面上没有会走其它程序
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(40 + 10 * nj / 4);
                }

                MyRead2UpFlags[4] = true;
            }
            #endregion
            // Reports 50 and then 100, whichever pages actually ran.
            if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面每种类型从开始一个个增加的,而这里是只有10个测试结果显示的----如果界面上没有会走其它程序
                if (CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(50);

            if (CsConst.calculationWorker != null)//显示进度,因为commonupdate的显示界面每种类型从开始一个个增加的,而这里是只有10个测试结果显示的----如果界面上没有会走其它程序
                if (CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(100);

            return true;
        }


    }
}
