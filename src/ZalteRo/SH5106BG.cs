/*
 * Holds one device's configuration and copies it between the device and memory in both directions.
 * The data covers RS entries with rate and stop/parity bytes, five numbered list groups, float
 * range pairs, 32 logic blocks, panel buttons, third-party slots and scene buttons.
 * DownloadDeviceToBuf and UploadDeviceInfosToDevice each parse a "subnet-device\remark" name and
 * then walk pages 1 to 10, where 0 means all pages. Each page is gated by which SH5106BGDeviceType
 * set holds the type. Every exchange goes through CsConst.mySends.AddBufToSndList and reads fixed
 * offsets of the shared CsConst.myReceiveTmp.myRevBuf. CsConst.isBackUp and CsConst.isRestore
 * widen the work from items flagged by their isSave fields to everything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace ZalteRo
{
    /// <summary>
    /// The attribute lets this object graph be serialized as a backup buffer. Each nested data
    /// class carries it too, because a serializer needs every type in the graph marked.
    /// </summary>
    [Serializable]
    public class SH5106BG : RenvetoDeviceBackupAndRestore
    {
        /// <summary>
        /// Holds one entry per RS ID read in page 1. The number of entries depends on the type set
        /// (2, 3 or 5), and upload walks whatever this list holds at the time.
        /// </summary>
        public List<RSParam> myRSParam = new List<RSParam>();
        /// <summary>
        /// The five groups each address a device storage slot through their RSID, and that slot
        /// varies by type. For example, myConfig4 uses RSID 4 normally, RSID 2 for the ACM485500
        /// and 4513 sets, and RSID 1 for the 4512 set. Whether a group is read or written at all
        /// also depends on the type.
        /// </summary>
        public ConfigParam myConfig1 = new ConfigParam();
        public ConfigParam myConfig2 = new ConfigParam();
        public ConfigParam myConfig3 = new ConfigParam();
        public ConfigParam myConfig4 = new ConfigParam();
        public ConfigParam myConfig5 = new ConfigParam();
        /// <summary>
        /// Holds three entries with IDs 0 to 2, filled from one 0x6010 reply for the 4510 and 4514
        /// sets. Upload writes them back together as a single 24-byte 0x6012 packet.
        /// </summary>
        public List<HaikeRange> myRange = new List<HaikeRange>();
        /// <summary>
        /// Has 32 slots, where index i holds logic block i+1, matching the 32-byte enable array.
        /// Slots stay null until page 8 creates them, and upload skips null slots.
        /// </summary>
        public LogicInfo[] myLogicInfo = new LogicInfo[32];
        /// <summary>
        /// Each page sets its own index, page minus one, when its read finishes, so page 1 sets
        /// index 0 and page 10 sets index 9. Only ten of the twenty slots are touched here. Index 7
        /// is set only when the logic branch actually ran.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[20];
        /// <summary>
        /// Used by the 4513 set. It holds 96 panel buttons with IDs 1 to 96, built as 16 rows of 6.
        /// Each button whose mode is 0x11 also gets one companion button with ID plus 96.
        /// </summary>
        public List<RENVETOButton> myRENVETOButton=new List<RENVETOButton>();
        /// <summary>
        /// Holds up to four slots for the 4512 set. Slots are found by their ID property rather
        /// than by position in the list.
        /// </summary>
        public List<ThirdPartToBus> myThirdPartToBus = new List<ThirdPartToBus>();
        /// <summary>
        /// Holds ten scene buttons. They are read only by a full backup and written only by a full
        /// restore of a 4512-set device.
        /// </summary>
        public List<RENVETOButton> mySceneList=new List<RENVETOButton>();
        /// <summary>
        /// Matched against CsConst.myOFFlineData in ReadDefaultInfo. It is also copied into each
        /// new third-party slot, which uses it to look up its online address.
        /// </summary>
        public int DIndex;


        /// <summary>
        /// Has the form subnet-device\remark. A download in backup mode rebuilds it from the remark
        /// bytes the device returns.
        /// </summary>
        public string strName;
        /// <summary>
        /// Holds 32 bytes taken from the 0x6014 reply. A byte equal to exactly 0x01 marks that
        /// logic block as enabled, and only enabled blocks are read or written in detail.
        /// </summary>
        public byte[] arayLogicEnable;

        /// <summary>
        /// In edit mode 0, looks up the offline entry whose index equals DIndex. If that entry has
        /// a nonzero device type, it downloads every page in backup mode and registers this object
        /// as a backup buffer. In any other edit mode, only the button list is reset.
        /// </summary>
        public void ReadDefaultInfo()
        {
            // Cleared first, so a type whose download never builds buttons ends with an empty list
            // rather than buttons from an earlier device.
            myRENVETOButton = new List<RENVETOButton>();
           
            if (CsConst.MyEditMode == 0)
            { 
                int intDeviceType = 0;
                // Linear search in which the first matching entry wins. A miss leaves the type at
                // 0, and that skips the whole download.
                for (int i = 0; i < CsConst.myOFFlineData.Count; i++)
                {
                    if (CsConst.myOFFlineData[i].intOFFlineDeviceIndex == DIndex)
                    {
                        intDeviceType = CsConst.myOFFlineData[i].intDeviceType;
                        break;
                    }
                }
                if (intDeviceType != 0)
                {
                    // Must be set before the download. It makes DownloadDeviceToBuf fetch the
                    // device name and read every logic block, button target, third-party slot and
                    // scene button. Without it, only the block or slot selected by num1 is read.
                    CsConst.isBackUp = true;
                    DownloadDeviceToBuf(strName, intDeviceType, 0, 0, 0);
                    // Runs after the download, so the buffer registered here already holds all
                    // pages read above.
                    RENVETOSysPF.AddBackupsBufferToPublicDevices(this, strName, DIndex, true, false, false, intDeviceType);
                }
                // Empties each button's target list only after the download and the registration
                // have both used this object.
                for (int i = 0; i < myRENVETOButton.Count; i++)
                {
                    myRENVETOButton[i].KeyTargets = new List<UVCMD.ControlTargets>();
                }
            }
        }
      

        /// <summary>
        /// 将设备参数下载到Buf里
        /// </summary>
        /// <param name="DevName"></param>
        /// <param name="intDeviceType"></param>
        /// <param name="intActivePage">此值为0时是下载全部参数,为1-10则是下载各型号各页参数,根据页面下载指定参数</param>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        public bool DownloadDeviceToBuf(string DevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            // DevName must look like "1-23\Hall". The text after the backslash becomes FlagIP, and
            // the text before it is split on '-' into subnet 1 and device 23. A name without a
            // backslash or dash throws IndexOutOfRangeException. A number above 255 makes
            // byte.Parse throw OverflowException.
            string DeviceFlagIP = DevName;
            string FlagIP = DeviceFlagIP.Split('\\')[1].Trim();
            DevName = DeviceFlagIP.Split('\\')[0].Trim();
            byte bytSubnetID = byte.Parse(DevName.Split('-')[0].ToString());
            byte bytDevID = byte.Parse(DevName.Split('-')[1].ToString());

            // Left null for the name request, so 0x000E goes out with no payload.
            byte[] sendBytestemp = null;
            // Only a backup refreshes strName. Bytes 25 to 44 of the reply are turned into text
            // and appended after the subnet, the device and a backslash, giving a name such as
            // "1-23\" followed by that text.
            if (CsConst.isBackUp)
            {
                if (CsConst.mySends.AddBufToSndList(sendBytestemp, 0x000E, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    var DevOnLine = new byte[20];
                    for (int i = 0; i < 20; i++)
                    {
                        DevOnLine[i] = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    }
                    strName = bytSubnetID + "-" + bytDevID + "\\" + HDLPF.Byte2String(DevOnLine);
                    // Pause before the next request. A pause of 20 or 50 follows many successful
                    // exchanges in this class.
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
            }
            // Progress values are fixed checkpoints per section. They are reported only when a
            // worker exists and is busy, and the nested null check keeps a missing worker from
            // being dereferenced.
            if (CsConst.calculationWorker != null)
                if (CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);

            // The number of RS IDs depends on the type set. The ACM485500 set has 3, 4510 has 5,
            // 4512 has 3, 4513 has 2, and 4514 has 5; any other type keeps the default 5. Each ID
            // j is requested with 0x6000 and payload j. The rate and stop/parity come from reply
            // bytes 26 and 27 and pass through the clamping setters in RSParam.
            if (intActivePage == 0 || intActivePage == 1)
            {	//读随示类参数
                myRSParam = new List<RSParam>();
                byte num = 5;
                if (SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType))
                    num = 3;
                else if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType))
                        num = 5;
                else if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType))
                        num = 3;
                else if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                        num = 2;
                else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType))
                        num = 5;
                for (byte j = 1; j <= num; j++)
                {
                    sendBytestemp = new byte[1];
                    sendBytestemp[0] = j;
                    RSParam temp = new RSParam();
                    temp.DeviceType = intDeviceType;
                    temp.ID = j;
                    // The check flag and its parameter are shared static state. They are set just
                    // before the send and cleared on both the success and the failure path, so no
                    // request leaves them raised.
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = sendBytestemp[0];
                    if (CsConst.mySends.AddBufToSndList(sendBytestemp, 0x6000, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        temp.bytRate = CsConst.myReceiveTmp.myRevBuf[26];
                        temp.bytStopAndParity = CsConst.myReceiveTmp.myRevBuf[27];
                    }
                    else { CsConst.IsCheckParam1 = false; return false; }
                    CsConst.IsCheckParam1 = false;
                    myRSParam.Add(temp);
                    // Reports progress 2 to 6 as IDs 1 to 5 finish, using 1 + j.
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(1 + j);
                }
                MyRead2UpFlags[0] = true;
            }
            // Group 1 is skipped for the ACM485500, 4510 and 4513 sets, but the page flag is still
            // set. It uses RSID 1, or RSID 3 for the 4512 set.
            if (intActivePage == 0 || intActivePage == 2)
            {	//读第一组	
                if (!SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                {
                    myConfig1 = new ConfigParam();
                    myConfig1.DeviceType = intDeviceType;
                    myConfig1.RSID = 1;
                    if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType)) myConfig1.RSID = 3;
                    // Count is preset to 1 here. For the 4514 and 4515 sets, readCount below
                    // replaces it with the device's value after clamping by ConfigParam.Count.
                    if (!SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType) || !SH5106BGDeviceType.SH5106BGDeviceType4515.Contains(intDeviceType))
                        myConfig1.Count = 1;
                    myConfig1.myList = new List<ListParam>();
                    // DeviceType and RSID are assigned before any Count is stored, because the
                    // Count setter picks its limit from both of them.
                    if (!readInterval(bytSubnetID, bytDevID, intDeviceType, myConfig1)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(7);
                    if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4515.Contains(intDeviceType))
						if (!readCount(bytSubnetID, bytDevID, intDeviceType, myConfig1)) return false;
                    // Reads list items 1 to Count in ascending order. Each readList appends one
                    // item to myList, and any failed read aborts the whole download with the list
                    // only partly filled.
                    for (byte i = 1; i <= myConfig1.Count; i++)
                    {
                        if (!readList(bytSubnetID, bytDevID, intDeviceType, myConfig1, i)) return false;
                    }
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(8);
                }
				MyRead2UpFlags[1] = true;
            }
            // Group 2 is skipped only for the ACM485500 set. It uses RSID 2, or RSID 1 for the
            // 4513 set. The 4513 set does not read the interval, so Time stays 0 on the fresh
            // object.
            if (intActivePage == 0 || intActivePage == 3)
            {
				//读第二组	
                if (!SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType))
                {
                    myConfig2 = new ConfigParam();
                    myConfig2.DeviceType = intDeviceType;
                    myConfig2.RSID = 2;
                    if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType)) myConfig2.RSID = 1;
                    myConfig2.myList = new List<ListParam>();
                    if (!SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                        if (!readInterval(bytSubnetID, bytDevID, intDeviceType, myConfig2)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(9);
                    if (!readCount(bytSubnetID, bytDevID, intDeviceType, myConfig2)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(10);
                    // Progress runs from 10 to 20. For example, with Count 4, item 2 reports 10 +
                    // 20/4 = 15. A Count of 0 skips the loop, so the division never runs with a
                    // zero divisor.
                    for (byte i = 1; i <= myConfig2.Count; i++)
                    {
                        if (!readList(bytSubnetID, bytDevID, intDeviceType, myConfig2, i)) return false;
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(10 + (10 * i) / myConfig2.Count);
                    }
                    // For the 4513 set, a default button grid is built only when no buttons exist,
                    // so buttons already in the list are kept. Page 9 rebuilds the list from the
                    // device whenever it runs.
                    if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                    {
                        if (myRENVETOButton == null || myRENVETOButton.Count == 0)
                        {
                            myRENVETOButton = new List<RENVETOButton>();
                            // Sixteen rows of six give IDs i*6+j from 1 to 96. For example, row 2,
                            // column 3 gets ID 15.
                            for (int i = 0; i < 16; i++)
                            {
                                for (int j = 1; j <= 6; j++)
                                {
                                    RENVETOButton temp = new RENVETOButton();
                                    temp.ID = Convert.ToByte(i * 6 + j);
                                    temp.KeyTargets = new List<UVCMD.ControlTargets>();
                                    myRENVETOButton.Add(temp);
                                }
                            }
                        }
                    }
                }
                 MyRead2UpFlags[2] = true;
            }
            // Group 3 is skipped for the 4512 and 4513 sets. It uses RSID 3, or RSID 1 for the
            // ACM485500 set.
            if (intActivePage == 0 || intActivePage == 4)
            {	//读第三组	
                if (!SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                {
                    myConfig3 = new ConfigParam();
                    myConfig3.RSID = 3;
                    myConfig3.DeviceType = intDeviceType;
                    if (SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType))
                    {
                        myConfig3.RSID = 1;
                    }
                    myConfig3.myList = new List<ListParam>();
                    if (!readInterval(bytSubnetID, bytDevID, intDeviceType, myConfig3)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(20);
                    if (!readCount(bytSubnetID, bytDevID, intDeviceType, myConfig3)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(21);
                    for (byte i = 1; i <= myConfig3.Count; i++)
                    {
                        if (!readList(bytSubnetID, bytDevID, intDeviceType, myConfig3, i)) return false;
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(22 + (10 * i) / myConfig3.Count);
                    }
                }
                MyRead2UpFlags[3] = true;
            }
            // Group 4 is read for every type. Its RSID is 4, except 2 for the ACM485500 and 4513
            // sets and 1 for the 4512 set.
            if (intActivePage == 0 || intActivePage == 5)
            {
                //读第四组	
                myConfig4 = new ConfigParam();
                myConfig4.DeviceType = intDeviceType;
                myConfig4.RSID = 4;
                if (SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType))
                {
                    myConfig4.RSID = 2;
                }
                else if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType))
                {
                    myConfig4.RSID = 1;
                }
                else if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                {
                    myConfig4.RSID = 2;
                }
                myConfig4.myList = new List<ListParam>();
                if (!readInterval(bytSubnetID, bytDevID, intDeviceType, myConfig4)) return false;
                if (CsConst.calculationWorker != null)
                    if (CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(22);
                if (!readCount(bytSubnetID, bytDevID, intDeviceType, myConfig4)) return false;
                if (CsConst.calculationWorker != null)
                    if (CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(23);
                // Progress is 24 + 10*i/Count. For example, Count 5 and i 5 report 34.
                for (byte i = 1; i <= myConfig4.Count; i++)
                {
                    if (!readList(bytSubnetID, bytDevID, intDeviceType, myConfig4, i)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(24 + (10 * i) / myConfig4.Count);
                }
                MyRead2UpFlags[4] = true;
            }
            // Group 5 is skipped for the 4512 and 4513 sets. It uses RSID 5, or RSID 3 for the
            // ACM485500 set.
            if (intActivePage == 0 || intActivePage == 6)
            {	//读第五组	
                if (!SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                {
                    myConfig5 = new ConfigParam();
                    myConfig5.DeviceType = intDeviceType;
                    myConfig5.RSID = 5;
                    if (SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType))
                    {
                        myConfig5.RSID = 3;
                    }
                    myConfig5.myList = new List<ListParam>();
                    if (!readInterval(bytSubnetID, bytDevID, intDeviceType, myConfig5)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(34);
                    if (!readCount(bytSubnetID, bytDevID, intDeviceType, myConfig5)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(35);
                    for (byte i = 1; i <= myConfig5.Count; i++)
                    {
                        if (!readList(bytSubnetID, bytDevID, intDeviceType, myConfig5, i)) return false;
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(36 + (10 * i) / myConfig5.Count);
                    }
                }
                MyRead2UpFlags[5] = true;
            }
            // For the 4510 set this re-creates myConfig1 with RSID 1, a group page 2 skipped for
            // that set. For the 4514 set it re-creates myConfig4 with RSID 4, so in a full
            // download group 4 is read twice and this second read is the one kept. Other types
            // read nothing here, but the page flag is still set.
            if (intActivePage == 0 || intActivePage == 7)
            {    //读海刻参数
                if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType))
                {
                    myConfig1 = new ConfigParam();
                    myConfig1.DeviceType = intDeviceType;
                    myConfig1.RSID = 1;
                    myConfig1.myList = new List<ListParam>();
                    if (!readInterval(bytSubnetID, bytDevID, intDeviceType, myConfig1)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(47);
                    if (!readCount(bytSubnetID, bytDevID, intDeviceType, myConfig1)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(48);
                    for (byte i = 1; i <= myConfig1.Count; i++)
                    {
                        if (!readList(bytSubnetID, bytDevID, intDeviceType, myConfig1, i)) return false;
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(49 + (10 * i) / myConfig1.Count);
                    }
                    // One 0x6010 request with no payload returns all three ranges. Entry i takes
                    // reply bytes 25+8i to 28+8i as its second value and 29+8i to 32+8i as its
                    // first. For example, entry 1 uses bytes 33 to 36 and 37 to 40.
                    myRange = new List<HaikeRange>();
                    if (CsConst.mySends.AddBufToSndList(null, 0x6010, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            HaikeRange temp = new HaikeRange();
                            temp.ID =(byte) i;
                            var ary1 = new byte[4];  
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25 + 8 * i, ary1, 0, ary1.Length);    
                            var ary2 = new byte[4];  
                            // The four bytes are reversed before the setter, which passes them to
                            // BitConverter.ToSingle unchanged. The getter reverses them again on
                            // upload, so each value goes back to the device in the byte order it
                            // arrived in.
                            ary2[0] = ary1[3]; 
                            ary2[1] = ary1[2];  
                            ary2[2] =ary1[1]; 
                            ary2[3] = ary1[0];  
                            ary1 = ary2; 
                            temp.aryRange2 = ary1;
                            ary1 = new byte[4];
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 29 + 8 * i, ary1, 0, ary1.Length);
                            ary2 = new byte[4];
                            ary2[0] = ary1[3];
                            ary2[1] = ary1[2];
                            ary2[2] =ary1[1];
                            ary2[3] = ary1[0];
                            ary1 = ary2;
                            temp.aryRange1 = ary1;
                            myRange.Add(temp);
                        }
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType))
                {
                    myConfig4 = new ConfigParam();
                    myConfig4.DeviceType = intDeviceType;
                    myConfig4.RSID = 4;
                    myConfig4.myList = new List<ListParam>();
                    if (!readInterval(bytSubnetID, bytDevID, intDeviceType, myConfig4)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(47);
                    if (!readCount(bytSubnetID, bytDevID, intDeviceType, myConfig4)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(48);
                    for (byte i = 1; i <= myConfig4.Count; i++)
                    {
                        if (!readList(bytSubnetID, bytDevID, intDeviceType, myConfig4, i)) return false;
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(49 + (10 * i) / myConfig4.Count);
                    }
                    // Uses the same three-entry layout as the 4510 branch above, applied after
                    // group 4 has been read again.
                    myRange = new List<HaikeRange>();
                    if (CsConst.mySends.AddBufToSndList(null, 0x6010, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        for (int i = 0; i < 3; i++)
                        {
                            HaikeRange temp = new HaikeRange();
                            temp.ID = (byte)i;
                            var ary1 = new byte[4]; 
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25 + 8 * i, ary1, 0, ary1.Length);    
                            var ary2= new byte[4];  
                            ary2[0] = ary1[3]; 
                            ary2[1] = ary1[2]; 
                            ary2[2] = ary1[1]; 
                            ary2[3] = ary1[0]; 
                            ary1 = ary2; 
                            temp.aryRange2 = ary1;
                            ary1 = new byte[4];
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 29 + 8 * i, ary1, 0, ary1.Length);
                            ary2 = new byte[4];
                            ary2[0] = ary1[3];
                            ary2[1] = ary1[2];
                            ary2[2] =ary1[1];
                            ary2[3] = ary1[0];
                            ary1 = ary2;
                            temp.aryRange1 = ary1;
                            myRange.Add(temp);
                        }
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        return false;
                    }
                }
                MyRead2UpFlags[6] = true;
            }
            // Logic data exists only for the 4510 and 4514 sets. MyRead2UpFlags[7] is set inside
            // this branch, so other types never mark this page as read.
            if (intActivePage == 0 || intActivePage == 8)
            {    //读逻辑按键参数
                if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType))
                {
                    arayLogicEnable = new byte[32];
                    if (CsConst.mySends.AddBufToSndList(null, 0x6014, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        // Copies 32 bytes, starting at reply byte 25, into the enable array.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayLogicEnable, 0, arayLogicEnable.Length);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                    // Existing LogicInfo objects are kept, so remarks and lists read earlier
                    // survive when only one block is refreshed. Null slots get empty lists and an
                    // empty remark.
                    if (myLogicInfo == null)
                        myLogicInfo = new LogicInfo[32];
                    // i runs from 1 to 32, and the slot index is i-1. Every slot receives its ID
                    // even when disabled, but only blocks whose enable byte equals 0x01 are
                    // queried.
                    for (int i = 1; i <= arayLogicEnable.Length; i++)
                    {
                        if (myLogicInfo[i - 1] == null)
                        {
                            myLogicInfo[i - 1] = new LogicInfo();
                            myLogicInfo[i - 1].myInputs = new List<LogicInput>();
                            myLogicInfo[i - 1].TargetList = new List<UVCMD.ControlTargets>();
                            myLogicInfo[i - 1].strRemark = "";
                        }
                        myLogicInfo[i - 1].ID = (byte)i;
                        if (arayLogicEnable[i - 1] == 0x01)
                        {
                            CsConst.IsCheckParam1 = true;
                            var ary = new byte[1];
                            ary[0] = (byte)i;
                            CsConst.bytParam1 = ary[0];
                            if (CsConst.mySends.AddBufToSndList(ary, 0x6018, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                            {
                                // Reply byte 26 holds the relation, and bytes 27 to 46 hold the
                                // 20-byte remark. The save flags are cleared because these fields
                                // now match the device.
                                myLogicInfo[i - 1].LogicRelaytion = CsConst.myReceiveTmp.myRevBuf[26];
                                var w = new byte[20];
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, w, 0, w.Length);
                                myLogicInfo[i - 1].strRemark = HDLPF.Byte2String(w);
                                myLogicInfo[i - 1].isSaveRemark = false;
                                myLogicInfo[i - 1].isSaveRelaytion = false;
                            }
                            else
                            {
                                CsConst.IsCheckParam1 = false;
                                return false;
                            }
                            CsConst.IsCheckParam1 = false;
                            // Inputs and targets are read only for the block whose zero-based
                            // index equals num1, or for every enabled block during a backup. For
                            // example, num1 = 0 refreshes block 1 in detail while the other blocks
                            // keep their previous lists.
                            if (i - 1 == num1 || CsConst.isBackUp)
                            {
                                myLogicInfo[i - 1].myInputs = new List<LogicInput>();
                                // Reads eight inputs per block with 0x601C and payload (block,
                                // input). Reply bytes 27 to 30 supply enable, range ID, type and
                                // level.
                                for (int j = 1; j <= 8; j++)
                                {
                                    CsConst.IsCheckParam2 = true;
                                    ary = new byte[2];
                                    ary[0] = (byte)i;
                                    ary[1] = (byte)j;
                                    CsConst.bytParam1 = (byte)i;
                                    CsConst.bytParam2 = (byte)j;
                                    if (CsConst.mySends.AddBufToSndList(ary, 0x601C, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                    {
                                        var temp = new LogicInput();
                                        temp.ID = (byte)j;
                                        temp.Enable = CsConst.myReceiveTmp.myRevBuf[27];
                                        temp.HaikeID = CsConst.myReceiveTmp.myRevBuf[28];
                                        temp.bytType = CsConst.myReceiveTmp.myRevBuf[29];
                                        temp.bytLevel = CsConst.myReceiveTmp.myRevBuf[30];
                                        temp.isSaveLogicInput = false;
                                        myLogicInfo[i - 1].myInputs.Add(temp);
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam2 = false;
                                        return false;
                                    }
                                    CsConst.IsCheckParam2 = false;
                                }
                                myLogicInfo[i - 1].TargetList = new List<UVCMD.ControlTargets>();
                                // Reads twenty targets per block with 0xE000. Reply bytes 27 to 33
                                // fill the type, subnet, device and four parameters. A failed
                                // exchange returns false and leaves the target list partly filled.
                                for (int j = 1; j <= 20; j++)
                                {
                                    ary = new byte[2];
                                    ary[0] = (byte)i;
                                    ary[1] = (byte)j;
                                    CsConst.IsCheckParam2 = true;
                                    CsConst.bytParam1 = ary[0];
                                    CsConst.bytParam2 = ary[1];
                                    if (CsConst.mySends.AddBufToSndList(ary, 0xE000, bytSubnetID, bytDevID, false, false, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                    {
                                        var temp = new UVCMD.ControlTargets();
                                        temp.ID = (byte)j;
                                        temp.Type = CsConst.myReceiveTmp.myRevBuf[27];
                                        temp.SubnetID = CsConst.myReceiveTmp.myRevBuf[28];
                                        temp.DeviceID = CsConst.myReceiveTmp.myRevBuf[29];
                                        temp.Param1 = CsConst.myReceiveTmp.myRevBuf[30];
                                        temp.Param2 = CsConst.myReceiveTmp.myRevBuf[31];
                                        temp.Param3 = CsConst.myReceiveTmp.myRevBuf[32];
                                        temp.Param4 = CsConst.myReceiveTmp.myRevBuf[33];
                                        temp.isSave = false;
                                        myLogicInfo[i - 1].TargetList.Add(temp);
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam2 = false;
                                        return false;
                                    }
                                    CsConst.IsCheckParam2 = false;
                                }

                            }
                        }
                        // Progress is 60 + 10*i/32. For example, block 16 reports 65.
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(60 + (10 * i) / arayLogicEnable.Length);
                    }
                    MyRead2UpFlags[7] = true;
                }
            }
            // Runs only for the 4513 set, and it always rebuilds the button list from the device.
            // Each button is requested with 0xD1F0 and a payload whose first byte stays 0 and
            // whose second byte is the ID. The remark comes from reply bytes 28 to 47 and the mode
            // from byte 48.
            if (intActivePage == 0 || intActivePage == 9)
            {    //读按键面板文字和mode
                if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                {
                    myRENVETOButton = new List<RENVETOButton>();
                    for (int i = 0; i < 16; i++)
                    {
                        for (int j = 1; j <= 6; j++)
                        {
                            RENVETOButton temp = new RENVETOButton();
                            temp.ID = Convert.ToByte(i * 6 + j);
                            temp.KeyTargets = new List<UVCMD.ControlTargets>();
                            byte[] ary = new byte[2];
                            ary[1] = Convert.ToByte(i * 6 + j);
                            CsConst.IsCheckParam2 = true;
                            CsConst.bytParam1 = ary[0];
                            CsConst.bytParam2 = ary[1];
                            if (CsConst.mySends.AddBufToSndList(ary, 0xD1F0, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                            {
                                var w = new byte[20];
                                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, w, 0, w.Length);
                                temp.Remark = HDLPF.Byte2String(w);
                                temp.Mode = CsConst.myReceiveTmp.myRevBuf[48];
                                temp.isSaveRemark = false;
                                HDLUDP.TimeBetwnNext(20);
                            }
                            else
                            {
                                CsConst.IsCheckParam2 = false;
                                return false;
                            }
                            CsConst.IsCheckParam2 = false;
                            // Target lists are fetched per button only in backup mode, with a
                            // maximum length of 20.
                            if (CsConst.isBackUp)
                            {
                                var MaxLength = 20;
                                if (!temp.readTargetInfo(bytSubnetID, bytDevID, intDeviceType, true, 0, MaxLength, DevicestrIP)) return false;
                            }
                            myRENVETOButton.Add(temp);
                        }
                        // Progress is 70 + 10*i/16. For example, row 8 reports 75.
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(70 + (10 * i) / 16);
                    }
                    // Appends a companion with ID plus 96 for each button in mode 0x11; for
                    // example, button 15 gets companion 111. The loop bound is re-read on every
                    // pass, so companions appended here are checked as well. A failed target read
                    // aborts the download.
                    for (int i = 0; i < myRENVETOButton.Count; i++)
                    {
                        if (myRENVETOButton[i].Mode == Convert.ToByte(0x11))
                        {
                            RENVETOButton temp = new RENVETOButton();
                            temp.ID = Convert.ToByte(myRENVETOButton[i].ID + 96);
                            temp.KeyTargets = new List<UVCMD.ControlTargets>();
                            if (CsConst.isBackUp)
                            {
                                var MaxLength = 20;
                                if (!temp.readTargetInfo(bytSubnetID, bytDevID, intDeviceType, true, 0, MaxLength, DevicestrIP)) return false;
                            }
                            myRENVETOButton.Add(temp);
                        }
                    }
                }
                MyRead2UpFlags[8] = true;
            }
            // Runs for the 4512 set over slots 1 to 4. Outside a backup, only the slot whose ID
            // equals num1 is read, so num1 is one-based here but zero-based in page 8. An existing
            // slot is re-read in place. A new slot gets DIndex and ID before its first read and is
            // added only if that read succeeds.
            if (intActivePage == 0 || intActivePage == 10)
            {
                //读第三方子网参数
                if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType))
                {
                    if (myThirdPartToBus == null) myThirdPartToBus = new List<ThirdPartToBus>();
                    for (byte i = 1; i <= 4; i++)
                    {
                        if (i == num1 || CsConst.isBackUp)
                        {
                            ThirdPartToBus temp = null;
                            if (myThirdPartToBus.Where(item => item.ID == i).Count() > 0)
                            {
                                temp = myThirdPartToBus.Where(item => item.ID == i).FirstOrDefault();
                                temp.readCount();
                            }
                            else
                            {
                                temp = new ThirdPartToBus();
                                temp.DIndex = DIndex;
                                temp.ID = i;
                                if (!temp.readCount()) return false;
                                myThirdPartToBus.Add(temp);
                            }
                        }
                        // Reports progress 81 to 84 for slots 1 to 4, including slots that were
                        // skipped.
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(80 +i);
                    }
                }
                MyRead2UpFlags[9] = true;
            }
            // Runs only on a full download of a 4512-set device in backup mode. It builds ten
            // buttons with IDs 1 to 10, and each button fetches its own remark and commands.
            if (intActivePage == 0)
            {    //读情景按键参数
                if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType))
                {
                    if (CsConst.isBackUp)
                    {
                        mySceneList = new List<RENVETOButton>();
                        for (byte i = 1; i <= 10; i++)
                        {
                            RENVETOButton temp = new RENVETOButton();
                            temp.ID = i;
                            temp.KeyTargets = new List<UVCMD.ControlTargets>();
                            if (!temp.ReadButtonRemarkAndCMDFromDevice(bytSubnetID, bytDevID, intDeviceType, false, 0,DevicestrIP)) return false;
                            mySceneList.Add(temp);
                            if (CsConst.calculationWorker != null)
                                if (CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(84 +i);
                        }
                    }
                }
            }
            // The final 100 is reported only on success, because every failure above returns false
            // before reaching it.
            if (CsConst.calculationWorker != null)
                if (CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        /// <summary>
        /// 将设备参数上传到目标设备
        /// </summary>
        /// <param name="DevName"></param>
        /// <param name="intActivePage">此值为0时是上传全部参数,为1-10则是上传各型号各页参数,根据页面上传指定参数</param>
        /// <param name="DeviceType"></param>
        /// <param name="num1"></param>
        /// <param name="num2"></param>
        /// <returns></returns>
        public bool UploadDeviceInfosToDevice(string DevName, int intActivePage, int DeviceType,int num1,int num2)
        {
            // Parses DevName the same way DownloadDeviceToBuf does. When restoring, FlagIP, the
            // text after the backslash, is sent as the device's new remark.
            string DeviceFlagIP = DevName;
            string FlagIP = DeviceFlagIP.Split('\\')[1].Trim();
            DevName = DeviceFlagIP.Split('\\')[0].Trim();
            byte bytSubnetID = byte.Parse(DevName.Split('-')[0].ToString());
            byte bytDevID = byte.Parse(DevName.Split('-')[1].ToString());
            byte[] sendBytestemp = new byte[20];
            // A restore renames the device first and stops before writing any parameter if that
            // rename fails.
            if (CsConst.isRestore)
            {
                if (RENVETOSysPF.ModifyDeviceMainRemark(bytSubnetID, bytDevID, FlagIP, DeviceType))
                {
                    HDLUDP.TimeBetwnNext(20);
                }
                else
                    return false;
            }
            if (CsConst.calculationWorker != null)
                if (CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(1);
            // Writes each RS entry with 0x6002 and a 3-byte payload of ID, rate and stop/parity.
            // An entry is written when restoring or when it is flagged, and flagged entries
            // include values the RSParam setters clamped during the read.
            if (intActivePage == 0 || intActivePage == 1)
            {	//随示类参数
                for (int i = 0; i < myRSParam.Count; i++)
                {
                    if (CsConst.isRestore || myRSParam[i].isSaveRsParam)
                    {
                        sendBytestemp = new byte[3];
                        sendBytestemp[0] = myRSParam[i].ID;
                        sendBytestemp[1] = myRSParam[i].bytRate;
                        sendBytestemp[2] = myRSParam[i].bytStopAndParity;
                        CsConst.IsCheckParam1 = true;
                        CsConst.bytParam1 = sendBytestemp[0];
                        if (CsConst.mySends.AddBufToSndList(sendBytestemp, 0x6002, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                        {
                            HDLUDP.TimeBetwnNext(50);
                        }
                        else { CsConst.IsCheckParam1 = false; return false; }
                        CsConst.IsCheckParam1 = false;
                    }
                }
            }
            // Uses the same type gates as page 2 of the download. saveInterval, saveCount and
            // savedList each return true without sending for items that are neither flagged nor
            // part of a restore. The count is written only for the 4514 and 4515 sets.
            if (intActivePage == 0 || intActivePage == 2)
            {
                //上传第一组参数
                if (!SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                {
                    if (!saveInterval(bytSubnetID, bytDevID, DeviceType, myConfig1)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(2);
                    if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4515.Contains(intDeviceType))
                        if (!saveCount(bytSubnetID, bytDevID, DeviceType, myConfig1)) return false;
                    // k is a zero-based position in myList, not an item's list ID. savedList looks
                    // the item up by k and sends the bytListID stored in that item.
                    for (int k = 0; k < myConfig1.myList.Count; k++)
                        if (!savedList(bytSubnetID, bytDevID, DeviceType, myConfig1, (byte)k)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(3);
                }
            }

            // Uses the same gates as the group 2 read, including the skipped interval for the 4513
            // set.
            if (intActivePage == 0 || intActivePage == 3)
            {
                //上传第二组参数
                if (!SH5106BGDeviceType.ACM485500DeviceType.Contains(intDeviceType))
                {
                    if (!SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                        if (!saveInterval(bytSubnetID, bytDevID, DeviceType, myConfig2)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(4);
                    if (!saveCount(bytSubnetID, bytDevID, DeviceType, myConfig2)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(5);
                    for (int k = 0; k < myConfig2.myList.Count; k++)
                    {
                        if (!savedList(bytSubnetID, bytDevID, DeviceType, myConfig2, (byte)k)) return false;
                        // Progress is 5 + 10*k/Count. Because k starts at 0, the last item reports
                        // just under 15.
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(5 + (k * 10) / myConfig2.myList.Count);
                    }
                }
            }

            if (intActivePage == 0 || intActivePage == 4)
            {
                //上传第三组参数
                if (!SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                {
                    if (!saveInterval(bytSubnetID, bytDevID, DeviceType, myConfig3)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(15);
                    if (!saveCount(bytSubnetID, bytDevID, DeviceType, myConfig3)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(16);
                    for (int k = 0; k < myConfig3.myList.Count; k++)
                    {
                        if (!savedList(bytSubnetID, bytDevID, DeviceType, myConfig3, (byte)k)) return false;
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(17 + (k * 10) / myConfig3.myList.Count);
                    }
                }
            }

            // Group 4 is written for every type, matching its ungated read.
            if (intActivePage == 0 || intActivePage == 5)
            {
                //上传第四组参数
                if (!saveInterval(bytSubnetID, bytDevID, DeviceType, myConfig4)) return false;
                if (CsConst.calculationWorker != null)
                    if (CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(27);
                if (!saveCount(bytSubnetID, bytDevID, DeviceType, myConfig4)) return false;
                if (CsConst.calculationWorker != null)
                    if (CsConst.calculationWorker.IsBusy)
                        CsConst.calculationWorker.ReportProgress(28);
                for (int k = 0; k < myConfig4.myList.Count; k++)
                {
                    if (!savedList(bytSubnetID, bytDevID, DeviceType, myConfig4, (byte)k)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(29 + (k * 10) / myConfig4.myList.Count);
                }
            }

            if (intActivePage == 0 || intActivePage == 6)
            {
                //上传第五组参数
                if (!SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType) && !SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                {
                    if (!saveInterval(bytSubnetID, bytDevID, DeviceType, myConfig5)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(29);
                    if (!saveCount(bytSubnetID, bytDevID, DeviceType, myConfig5)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(30);
                    for (int k = 0; k < myConfig5.myList.Count; k++)
                    {
                        if (!savedList(bytSubnetID, bytDevID, DeviceType, myConfig5, (byte)k)) return false;
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(31 + (k * 10) / myConfig5.myList.Count);
                    }
                }
            }
            // The 4510 set writes group 1 plus the ranges, and the 4514 set writes group 4 plus
            // the ranges, matching what page 7 read.
            if (intActivePage == 0 || intActivePage == 7)
            {
                //保存海刻类参数
                if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType))
                {
                    if (!saveInterval(bytSubnetID, bytDevID, DeviceType, myConfig1)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(42);
                    if (!saveCount(bytSubnetID, bytDevID, DeviceType, myConfig1)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(43);
                    for (int k = 0; k < myConfig1.myList.Count; k++)
                    {
                        if (!savedList(bytSubnetID, bytDevID, DeviceType, myConfig1, (byte)k)) return false;
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(44 + (k * 10) / myConfig1.myList.Count);
                    }
                    // The packet is 24 bytes, three ranges of 8 bytes each. Entry i's second value
                    // goes to bytes 8i to 8i+3 and its first value to 8i+4 to 8i+7, the order the
                    // 0x6010 reply used. If the list has fewer than three entries, the remaining
                    // bytes stay zero.
                    sendBytestemp = new byte[24];
                    for (int i = 0; i < myRange.Count; i++)
                    {
                        Array.Copy(myRange[i].aryRange2, 0, sendBytestemp, i * 8, 4);
                        Array.Copy(myRange[i].aryRange1, 0, sendBytestemp, i * 8 + 4, 4);
                    }
                    // isCheckF5orF8 is raised around this one request only and lowered on both
                    // outcomes.
                    CsConst.isCheckF5orF8 = true;
                    if (CsConst.mySends.AddBufToSndList(sendBytestemp, 0x6012, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else
                    {
                        CsConst.isCheckF5orF8 = false;
                        return false;
                    }
                    CsConst.isCheckF5orF8 = false;
                }
                else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType))
                {
                    if (!saveInterval(bytSubnetID, bytDevID, DeviceType, myConfig4)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(42);
                    if (!saveCount(bytSubnetID, bytDevID, DeviceType, myConfig4)) return false;
                    if (CsConst.calculationWorker != null)
                        if (CsConst.calculationWorker.IsBusy)
                            CsConst.calculationWorker.ReportProgress(43);
                    for (int k = 0; k < myConfig4.myList.Count; k++)
                    {
                        if (!savedList(bytSubnetID, bytDevID, DeviceType, myConfig4, (byte)k)) return false;
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(44 + (k * 10) / myConfig4.myList.Count);
                    }
                    sendBytestemp = new byte[24];
                    for (int i = 0; i < myRange.Count; i++)
                    {
                        Array.Copy(myRange[i].aryRange2, 0, sendBytestemp, i * 8, 4);
                        Array.Copy(myRange[i].aryRange1, 0, sendBytestemp, i * 8 + 4, 4);
                    }
                    CsConst.isCheckF5orF8 = true;
                    if (CsConst.mySends.AddBufToSndList(sendBytestemp, 0x6012, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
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
            // The whole 32-byte enable array is sent first with 0x6016. The loop below then sends
            // details for each enabled, non-null block.
            if (intActivePage == 0 || intActivePage == 8)
            {
                if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(intDeviceType))
                {
                    //上传逻辑按键参数
                    if (CsConst.mySends.AddBufToSndList(arayLogicEnable, 0x6016, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        HDLUDP.TimeBetwnNext(50);
                    }
                    else
                        return false;
                    // Visits all 32 slots and reports progress as 45 + 10*i/32.
                    for (int i = 0; i < myLogicInfo.Length; i++)
                    {
                        if (arayLogicEnable[i] == 0x01)
                        {
                            if (myLogicInfo[i] != null)
                            {
                                if (myLogicInfo[i].isSaveRemark || myLogicInfo[i].isSaveRelaytion || CsConst.isRestore)
                                {
                                    CsConst.IsCheckParam1 = true;
                                    // The 22-byte payload is the block ID, the relation, and then
                                    // the remark cut to 20 bytes. A shorter remark leaves zero
                                    // padding.
                                    byte[] ary = new byte[22];
                                    ary[0] = myLogicInfo[i].ID;
                                    ary[1] = myLogicInfo[i].LogicRelaytion;
                                    CsConst.bytParam1 = ary[0];
                                    var w = HDLUDP.StringToByte(myLogicInfo[i].strRemark);
                                    if (w.Length <= 20)
                                        Array.Copy(w, 0, ary, 2, w.Length);
                                    else
                                        Array.Copy(w, 0, ary, 2, 20);
                                    if (CsConst.mySends.AddBufToSndList(ary, 0x601A, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                    {
                                        myLogicInfo[i].isSaveRemark = false;
                                        myLogicInfo[i].isSaveRelaytion = false;
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam1 = false;
                                        return false;
                                    }
                                    CsConst.IsCheckParam1 = false;
                                }
                                // Each input is sent as 6 bytes: block, input, enable, range ID,
                                // type and level. It is sent when flagged or restoring, and its
                                // flag is cleared only after the device accepts it.
                                if (myLogicInfo[i].myInputs != null && myLogicInfo[i].myInputs.Count > 0)
                                    for (int j = 0; j < myLogicInfo[i].myInputs.Count; j++)
                                    {
                                        if (myLogicInfo[i].myInputs[j].isSaveLogicInput || CsConst.isRestore)
                                        {
                                            byte[] ary = new byte[6];
                                            ary[0] = myLogicInfo[i].ID;
                                            ary[1] = myLogicInfo[i].myInputs[j].ID;
                                            ary[2] = myLogicInfo[i].myInputs[j].Enable;
                                            ary[3] = myLogicInfo[i].myInputs[j].HaikeID;
                                            ary[4] = myLogicInfo[i].myInputs[j].bytType;
                                            ary[5] = myLogicInfo[i].myInputs[j].bytLevel;
                                            CsConst.IsCheckParam2 = true;
                                            CsConst.bytParam1 = ary[0];
                                            CsConst.bytParam2 = ary[1];
                                            if (CsConst.mySends.AddBufToSndList(ary, 0x601E, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                            {
                                                myLogicInfo[i].myInputs[j].isSaveLogicInput = false;
                                                HDLUDP.TimeBetwnNext(20);
                                            }
                                            else
                                            {
                                                CsConst.IsCheckParam2 = false;
                                                return false;
                                            }
                                            CsConst.IsCheckParam2 = false;
                                        }
                                    }
                                if (myLogicInfo[i].TargetList != null && myLogicInfo[i].TargetList.Count > 0)
                                    for (int j = 0; j < myLogicInfo[i].TargetList.Count; j++)
                                    {
                                        if (myLogicInfo[i].TargetList[j].isSave || CsConst.isRestore)
                                        {
                                            // Each target is sent as 9 bytes with 0xE002, in the
                                            // same field order the 0xE000 read filled.
                                            byte[] ary = new byte[9];
                                            ary[0] = myLogicInfo[i].ID;
                                            ary[1] = myLogicInfo[i].TargetList[j].ID;
                                            ary[2] = myLogicInfo[i].TargetList[j].Type;
                                            ary[3] = myLogicInfo[i].TargetList[j].SubnetID;
                                            ary[4] = myLogicInfo[i].TargetList[j].DeviceID;
                                            ary[5] = myLogicInfo[i].TargetList[j].Param1;
                                            ary[6] = myLogicInfo[i].TargetList[j].Param2;
                                            ary[7] = myLogicInfo[i].TargetList[j].Param3;
                                            ary[8] = myLogicInfo[i].TargetList[j].Param4;
                                            CsConst.bytParam1 = ary[0];
                                            CsConst.bytParam2 = ary[1];
                                            CsConst.IsCheckParam2 = true;
                                            if (CsConst.mySends.AddBufToSndList(ary, 0xE002, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                            {
                                                myLogicInfo[i].TargetList[j].isSave = false;
                                                HDLUDP.TimeBetwnNext(20);
                                            }
                                            else
                                            {
                                                CsConst.IsCheckParam2 = false;
                                                return false;
                                            }
                                            CsConst.IsCheckParam2 = false;
                                        }
                                    }
                            }
                        }
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(45 + (i * 10) / myLogicInfo.Length);
                    }
                }
            }
            // Only buttons with IDs up to 96 send their remark and mode. Companions above 96 are
            // skipped here, but they still write their targets during a restore.
            if (intActivePage == 0 || intActivePage == 9)
            {    //保存按键面板文字和mode
                if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(intDeviceType))
                {
                    if (myRENVETOButton != null && myRENVETOButton.Count > 0)
                    {
                        for (int i = 0; i < myRENVETOButton.Count; i++)
                        {
                            if (CsConst.isRestore || myRENVETOButton[i].isSaveRemark)
                            {
                                if (myRENVETOButton[i].ID <= 96)
                                {
                                    // The 29-byte payload keeps byte 0 at 0 and puts the ID in
                                    // byte 1. Bytes 2 to 21 hold the remark cut to 20, byte 22 the
                                    // mode, and bytes 27 and 28 the ID and ID plus 96; for
                                    // example, button 15 sends 15 and 111. Bytes 23 to 26 stay
                                    // zero.
                                    byte[] ary = new byte[29];
                                    ary[1] = myRENVETOButton[i].ID;
                                    CsConst.IsCheckParam2 = true;
                                    CsConst.bytParam1 = ary[0];
                                    CsConst.bytParam2 = ary[1];
                                    var w = HDLUDP.StringToByte(myRENVETOButton[i].Remark);
                                    if (w.Length <= 20)
                                        Array.Copy(w, 0, ary, 2, w.Length);
                                    else
                                        Array.Copy(w, 0, ary, 2, 20);
                                    ary[22] = myRENVETOButton[i].Mode;
                                    ary[27] = myRENVETOButton[i].ID;
                                    ary[28] = Convert.ToByte(myRENVETOButton[i].ID + 96);
                                    if (CsConst.mySends.AddBufToSndList(ary, 0xD1F1, bytSubnetID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                                    {
                                        // Outside a restore, a button in mode 0x11 gains its
                                        // ID-plus-96 companion if the list does not already hold
                                        // one, matching what page 9 builds on read. The loop bound
                                        // is re-read, so a companion added here is visited later
                                        // in the same loop.
                                        if (!CsConst.isRestore)
                                        {
                                            if (myRENVETOButton[i].Mode == Convert.ToByte(0x11))
                                            {
                                                if (myRENVETOButton.Where(P => P.ID == Convert.ToByte(myRENVETOButton[i].ID + 96)).ToList() == null || myRENVETOButton.Where(P => P.ID == Convert.ToByte(myRENVETOButton[i].ID + 96)).ToList().Count == 0)
                                                {
                                                    var temp = new RENVETOButton();
                                                    temp.ID = Convert.ToByte(myRENVETOButton[i].ID + 96);
                                                    temp.KeyTargets = new List<UVCMD.ControlTargets>();
                                                    myRENVETOButton.Add(temp);
                                                }
                                            }
                                        }
                                        myRENVETOButton[i].isSaveRemark = false;
                                        HDLUDP.TimeBetwnNext(20);
                                    }
                                    else
                                    {
                                        CsConst.IsCheckParam2 = false;
                                        return false;
                                    }
                                    CsConst.IsCheckParam2 = false;
                                }
                            }
                            // During a restore, every button, companions included, writes its
                            // targets, and any failure aborts the upload.
                            if (CsConst.isRestore)
                            {
                                if (!myRENVETOButton[i].SaveTargetInfo(bytSubnetID, bytDevID, intDeviceType, true, 0,DevicestrIP)) return false;
                            }
                            if (CsConst.calculationWorker != null)
                                if (CsConst.calculationWorker.IsBusy)
                                    CsConst.calculationWorker.ReportProgress(55 + (10 * i) / myRENVETOButton.Count);
                        }
                    }
                }
            }
            // Each slot writes its count and then its config entries. Both steps skip unflagged
            // data unless restoring.
            if (intActivePage == 0 || intActivePage == 10)
            {
                //保存第三方参数
                if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType))
                {
                    for (int i = 0; i < myThirdPartToBus.Count; i++)
                    {
                        ThirdPartToBus temp = myThirdPartToBus[i];
                        if (!temp.saveCount()) return false;
                        if (!temp.saveConfigInfo()) return false;
                        if (CsConst.calculationWorker != null)
                            if (CsConst.calculationWorker.IsBusy)
                                CsConst.calculationWorker.ReportProgress(65 +i);
                    }
                }
            }
            // Scene buttons are written only during a full restore of a 4512-set device.
            if (intActivePage == 0)
            {//保存情景按键参数
                if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(intDeviceType))
                {
                    if (CsConst.isRestore)
                    {
                        if (mySceneList != null)
                            for (int i = 0; i < mySceneList.Count; i++)
                            {
                                if (!mySceneList[i].UploadButtonRemarkAndCMDToDevice(bytSubnetID, bytDevID, intDeviceType, 0, DevicestrIP)) return false;
                                if (CsConst.calculationWorker != null)
                                    if (CsConst.calculationWorker.IsBusy)
                                        CsConst.calculationWorker.ReportProgress(70 +i);
                            }
                    }
                }
            }
            if (CsConst.calculationWorker != null)
                if (CsConst.calculationWorker.IsBusy)
                    CsConst.calculationWorker.ReportProgress(100);
            return true;
        }

        //读间隔时间
        public bool readInterval(byte bytSubID, byte bytDevID, int intDeviceType, ConfigParam temp)
        {
            // Sends the group's RSID with 0x6004 and stores reply byte 26 as the interval. The
            // Time property applies no limit.
            byte[] sendBytestemp = new byte[1];
            sendBytestemp[0] = temp.RSID;
            CsConst.IsCheckParam1 = true;
            CsConst.bytParam1 = sendBytestemp[0];
            if (CsConst.mySends.AddBufToSndList(sendBytestemp, 0x6004, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
            {
                temp.Time = CsConst.myReceiveTmp.myRevBuf[26];
                HDLUDP.TimeBetwnNext(20);
            }
            else { CsConst.IsCheckParam1 = false; return false; }
            CsConst.IsCheckParam1 = false;
            return true;
        }

        //保存传输间隔时间
        public bool saveInterval(byte bytSubID, byte bytDevID, int intDeviceType, ConfigParam temp)
        {
            // Returns true without sending unless restoring or the time was flagged, so callers
            // can call it unconditionally.
            if (CsConst.isRestore || temp.isSaveTime)
            {
                byte[] sendBytestemp = new byte[2];
                sendBytestemp[0] = temp.RSID;
                sendBytestemp[1] = temp.Time;
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = sendBytestemp[0];
                if (CsConst.mySends.AddBufToSndList(sendBytestemp, 0x6006, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else { CsConst.IsCheckParam1 = false; return false; }
                CsConst.IsCheckParam1 = false;
            }
            return true;
        }

        //读链表数量
        public bool readCount(byte bytSubID, byte bytDevID, int intDeviceType, ConfigParam temp)
        {
            // Reply byte 26 goes through the Count setter, which may clamp it and flag it for
            // saving. The clamped Count then bounds the readList loop in the caller.
            byte[] sendBytestemp = new byte[1];
            sendBytestemp[0] = temp.RSID;
            CsConst.IsCheckParam1 = true;
            CsConst.bytParam1 = sendBytestemp[0];
            if (CsConst.mySends.AddBufToSndList(sendBytestemp, 0x6008, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
            {
                temp.Count = CsConst.myReceiveTmp.myRevBuf[26];
                HDLUDP.TimeBetwnNext(20);
            }
            else { CsConst.IsCheckParam1 = false; return false; }
            CsConst.IsCheckParam1 = false;
            return true;
        }

        //保存链表数量
        public bool saveCount(byte bytSubID, byte bytDevID, int intDeviceType, ConfigParam temp)
        {
            // Sends a 2-byte payload of RSID and Count with 0x600A. Nothing is sent unless
            // restoring or the count is flagged.
            if (CsConst.isRestore || temp.isSaveCount)
            {
                byte[] sendBytestemp = new byte[2];
                sendBytestemp[0] = temp.RSID;
                sendBytestemp[1] = temp.Count;
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = sendBytestemp[0];
                if (CsConst.mySends.AddBufToSndList(sendBytestemp, 0x600A, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else { CsConst.IsCheckParam1 = false; return false; }
                CsConst.IsCheckParam1 = false;
            }
            return true;
        }

        //读链表某项内存
        public bool readList(byte bytSubID, byte bytDevID, int intDeviceType, ConfigParam temp, byte bytListID)
        {
            // Requests item bytListID of group RSID with 0x600C. Reply bytes 27 to 30 fill the bus
            // ID, two parameters and the extend byte, and bytes 31 to 40 fill the remark.
            byte[] sendBytestemp = new byte[2];
            sendBytestemp[0] = temp.RSID;
            sendBytestemp[1] = bytListID;
            CsConst.IsCheckParam2 = true;
            CsConst.bytParam1 = sendBytestemp[0];
            CsConst.bytParam2 = sendBytestemp[1];
            if (CsConst.mySends.AddBufToSndList(sendBytestemp, 0x600C, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
            {
                ListParam xTemp = new ListParam();
                xTemp.RSID = temp.RSID;
                xTemp.bytListID = bytListID;
                xTemp.bytBusID1 = CsConst.myReceiveTmp.myRevBuf[27];
                xTemp.bytParam1 = CsConst.myReceiveTmp.myRevBuf[28];
                xTemp.bytParam2 = CsConst.myReceiveTmp.myRevBuf[29];
                xTemp.bytExtend = CsConst.myReceiveTmp.myRevBuf[30];
                // For the 4508 and 4510 sets in slot 3, an extend byte above 1 is reset to 0.
                // Every such item is flagged for saving, whether or not its value changed.
                if (SH5106BGDeviceType.SH5106BGDeviceType4508.Contains(intDeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(intDeviceType))
				{
					if (temp.RSID == 3) {
						if (xTemp.bytExtend > 1) xTemp.bytExtend = 0;
						xTemp.isSave = true;
					}
				}
                byte[] aryremark = new byte[10];
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 31, aryremark, 0, aryremark.Length);
                xTemp.strRemark = HDLPF.Byte2String(aryremark);
                aryremark = null;
                // Appends instead of storing by index, so callers must create myList fresh and
                // read items in ascending order.
                temp.myList.Add(xTemp);
            }
            else { CsConst.IsCheckParam2 = false; return false; }
            CsConst.IsCheckParam2 = false;
            return true;
        }
        //保存链表某项内存
        public bool savedList(byte bytSubID, byte bytDevID, int intDeviceType, ConfigParam temp, byte bytListID)
        {
            // bytListID here is a position in myList, and a position past the end throws
            // ArgumentOutOfRangeException. The 16-byte payload is RSID, the stored list ID, bus
            // ID, two parameters, extend, and a 10-byte remark in bytes 6 to 15.
            if (CsConst.isRestore || temp.myList[bytListID].isSave)
            {
                byte[] sendBytestemp = new byte[16];
                sendBytestemp[0] = temp.RSID;
                sendBytestemp[1] = temp.myList[bytListID].bytListID;
                CsConst.IsCheckParam2 = true;
                CsConst.bytParam1 = sendBytestemp[0];
                CsConst.bytParam2 = sendBytestemp[1];
                sendBytestemp[2] = temp.myList[bytListID].bytBusID1;
                sendBytestemp[3] = temp.myList[bytListID].bytParam1;
                sendBytestemp[4] = temp.myList[bytListID].bytParam2;
                sendBytestemp[5] = temp.myList[bytListID].bytExtend;
                byte[] x = HDLUDP.StringToByte(temp.myList[bytListID].strRemark);
                if (x.Length <= 10)
                    Array.Copy(x, 0, sendBytestemp, 6, x.Length);
                else
                    Array.Copy(x, 0, sendBytestemp, 6, 10);
                if (CsConst.mySends.AddBufToSndList(sendBytestemp, 0x600E, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    HDLUDP.TimeBetwnNext(50);
                }
                else { CsConst.IsCheckParam2 = false; return false; }
                CsConst.IsCheckParam2 = false;
            }
            return true;
        }
        /// <summary>
        /// A third-party slot whose address properties query CsConst.myOnlines by DIndex on every
        /// access. An online entry with that DIndex must exist; otherwise FirstOrDefault returns
        /// null and the property access throws NullReferenceException.
        /// </summary>
        [Serializable]
        public class ThirdPartToBus
        {
            public int DIndex;
            public string DevicestrIP
            {
                get
                {
                    return CsConst.myOnlines.Where(P => P.intDIndex == DIndex).FirstOrDefault().strIP;
                }
            }
            public byte SubnetID
            {
                get
                {
                    return CsConst.myOnlines.Where(P => P.intDIndex == DIndex).FirstOrDefault().bytSub;
                }
            }
            public byte DeviceID
            {
                get
                {
                    return CsConst.myOnlines.Where(P => P.intDIndex == DIndex).FirstOrDefault().bytDev;
                }
            }
            public int intDeviceType
            {
                get
                {
                    return CsConst.myOnlines.Where(P => P.intDIndex == DIndex).FirstOrDefault().DeviceType;
                }
            }
            private byte _ID;
            public byte ID { get { return _ID; } set { _ID = value; } }
            private byte _Count;
            /// <summary>
            /// The limit depends on ID, so ID must be set before Count. ID 3 allows 2, ID 4 allows
            /// 15, and any other ID allows 6. A larger value becomes 0 and sets isSaveCount; for
            /// example, ID 3 with 5 stores 0.
            /// </summary>
            public byte Count
            {
                get
                {
                    return _Count;
                }
                set
                {
                    _Count = value;
                    int Max = 6;
                    if (ID == 3)
                        Max = 2;
                    else if (ID == 4)
                        Max = 15;
                    if (_Count > Max)
                    {
                        _Count = 0;
                        isSaveCount = true;
                    }

                }
            }
            public bool isSaveCount = false;
            public List<ConfigInfo> myConfigInfo = new List<ConfigInfo>();
            /// <summary>
            /// 提取总运行参数
            /// </summary>
            public bool readCount()
            {
                // Sends the slot ID with 0x715E, stores reply byte 26 as Count, and then reads
                // that many config entries. isSaveCount is cleared again after the assignment, so
                // a value clamped during this read ends up unflagged.
                byte[] sendBytestemp = new byte[1];
                sendBytestemp[0] = ID;
                CsConst.IsCheckParam1 = true;
                CsConst.bytParam1 = sendBytestemp[0];
                if (CsConst.mySends.AddBufToSndList(sendBytestemp, 0x715E, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                {
                    isSaveCount = false;
                    Count =CsConst.myReceiveTmp.myRevBuf[26];
                    HDLUDP.TimeBetwnNext(20);
                    isSaveCount = false;
                    // The one-parameter check flag stays raised while readConfigInfo runs its
                    // two-parameter requests. It is cleared on every exit from this method.
                    if (!readConfigInfo())
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                }
                else
                {
                    CsConst.IsCheckParam1 = false;
                    return false;
                }
                CsConst.IsCheckParam1 = false;
                return true;
            }

            /// <summary>
            /// 保存总运行参数
            /// </summary>
            /// <returns></returns>
            public bool saveCount()
            {
                // Sends a 2-byte payload of ID and Count with 0x715C. Nothing is sent unless
                // restoring or the count is flagged.
                if (CsConst.isRestore || isSaveCount)
                {
                    byte[] SendBytes = new byte[2];
                    SendBytes[0] = ID;
                    SendBytes[1] = Count;
                    CsConst.IsCheckParam1 = true;
                    CsConst.bytParam1 = SendBytes[0];
                    if (CsConst.mySends.AddBufToSndList(SendBytes, 0x715C, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        isSaveCount = false;
                        HDLUDP.TimeBetwnNext(20);

                    }
                    else
                    {
                        CsConst.IsCheckParam1 = false;
                        return false;
                    }
                    CsConst.IsCheckParam1 = false;
                }
                return true;
            }

            /// <summary>
            /// 提取通信参数
            /// </summary>
            /// <returns></returns>
            public bool readConfigInfo()
            {
                // Replaces the list and reads entries 1 to Count using payload (ID, index) with
                // 0x715A. Reply bytes 27 to 46 hold the remark, and bytes 47 to 51 hold two
                // parameters, subnet, device and channel. A Count of 0 leaves the list empty.
                myConfigInfo = new List<ConfigInfo>();
                for (byte i = 1; i <= Count; i++)
                {
                    byte[] sendBytestemp = new byte[2] {ID, i };
                    CsConst.IsCheckParam2 = true;
                    CsConst.bytParam1 =ID;
                    CsConst.bytParam2 = i;
                    if (CsConst.mySends.AddBufToSndList(sendBytestemp, 0x715A, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                    {
                        ConfigInfo temp = new ConfigInfo();
                        temp.Index = i;
                        temp.arayRemark = new byte[20];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, temp.arayRemark, 0, temp.arayRemark.Length);
                        temp.bytParam1 =CsConst.myReceiveTmp.myRevBuf[47];
                        temp.bytParam2 =CsConst.myReceiveTmp.myRevBuf[48];
                        temp.SubnetID =CsConst.myReceiveTmp.myRevBuf[49];
                        temp.DeviceID =CsConst.myReceiveTmp.myRevBuf[50];
                        temp.ChannelID =CsConst.myReceiveTmp.myRevBuf[51];
                        myConfigInfo.Add(temp);
                        HDLUDP.TimeBetwnNext(20);

                    }
                    else
                    {
                        CsConst.IsCheckParam2 = false;
                        return false;
                    }
                    CsConst.IsCheckParam2 = false;
                }
                return true;
            }

            /// <summary>
            /// 保存通信参数
            /// </summary>
            /// <returns></returns>
            public bool saveConfigInfo()
            {
                // The 27-byte payload is ID and index, the 20-byte remark in bytes 2 to 21, then
                // parameters, subnet, device and channel in bytes 22 to 26. A remark array longer
                // than 20 bytes would make Array.Copy throw, but the Remark setter always keeps it
                // at exactly 20.
                for (int i = 0; i < myConfigInfo.Count; i++)
                {
                    if (myConfigInfo[i].isSave || CsConst.isRestore)
                    {
                        var temp = myConfigInfo[i];
                        byte[] SendBytes = new byte[27];
                        SendBytes[0] = ID;
                        SendBytes[1] = temp.Index;
                        Array.Copy(temp.arayRemark, 0, SendBytes, 2, temp.arayRemark.Length);
                        SendBytes[22] = temp.bytParam1;
                        SendBytes[23] = temp.bytParam2;
                        SendBytes[24] = temp.SubnetID;
                        SendBytes[25] = temp.DeviceID;
                        SendBytes[26] = temp.ChannelID;
                        CsConst.IsCheckParam2 = true;
                        CsConst.bytParam1 = ID;
                        CsConst.bytParam2 = temp.Index;
                        if (CsConst.mySends.AddBufToSndList(SendBytes, 0x7158, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(intDeviceType), DevicestrIP))
                        {
                            temp.isSave = false;
                            HDLUDP.TimeBetwnNext(20);
                        }
                        else
                        {
                            CsConst.IsCheckParam2 = false;
                            return false;
                        }
                        CsConst.IsCheckParam2 = false;
                    }
                }
                return true;
            }
            /// <summary>
            /// The Remark setter always allocates a new 20-byte array and truncates longer text, so
            /// the upload packet keeps its fixed size.
            /// </summary>
            [Serializable]
            public class ConfigInfo
            {
                public byte[] arayRemark = new byte[20];
                private byte _Index;
                public byte Index { get { return _Index; } set { _Index = value; } }
                public string Remark
                {
                    get
                    {

                        return HDLPF.Byte2String(arayRemark);

                    }
                    set
                    {
                        var ary = HDLUDP.StringToByte(value);
                        arayRemark = new byte[20];
                        if (ary.Length <= 20)
                            Array.Copy(ary, 0, arayRemark, 0, ary.Length);
                        else
                            Array.Copy(ary, 0, arayRemark, 0, 20);
                    }
                }
                private byte _bytParam1;
                public byte bytParam1 { get { return _bytParam1; } set { _bytParam1 = value; } }
                private byte _bytParam2;
                public byte bytParam2 { get { return _bytParam2; } set { _bytParam2 = value; } }
                private byte _SubnetID;
                public byte SubnetID { get { return _SubnetID; } set { _SubnetID = value; } }

                private byte _DeviceID;
                public byte DeviceID { get { return _DeviceID; } set { _DeviceID = value; } }

                private byte _ChannelID;
                public byte ChannelID { get { return _ChannelID; } set { _ChannelID = value; } }
                public bool isSave = false;
            }
        }
        /// <summary>
        /// Represents one logic block. The isSave flags mark edited fields, and upload clears them
        /// only after the device accepts the packet.
        /// </summary>
        [Serializable]
        public class LogicInfo
        {
            public byte ID;
            public byte LogicRelaytion;
            public bool isSaveRelaytion;
            public string strRemark;
            public bool isSaveRemark;
            public List<LogicInput> myInputs;
            public List<UVCMD.ControlTargets> TargetList;
        }
        /// <summary>
        /// Represents one of a logic block's eight inputs. Its byte fields map one to one onto the
        /// 0x601C reply and the 0x601E payload.
        /// </summary>
        [Serializable]
        public class LogicInput
        {
            public byte ID;
            public byte Enable;
            public byte HaikeID;
            public byte bytType;
            public byte bytLevel;
            public bool isSaveLogicInput;
        }

        /// <summary>
        /// Each entry stores two floats. Remark reads a display label from the default INI file,
        /// using a key made of a fixed prefix followed by the ID.
        /// </summary>
        [Serializable]
        public class HaikeRange
        {
            public byte ID;
            public string Remark
            {
                get
                {
                    return CsConst.mstrINIDefault.IniReadValue("Public", "0155" + ID.ToString(), "");
                }
            }
            public float fRange1;
            public float fRange2;
            /// <summary>
            /// The getter returns BitConverter's bytes in reverse order. The setter does no
            /// reversal, so callers must pass bytes already in BitConverter's order, which the
            /// download ensures by reversing first.
            /// </summary>
            public byte[] aryRange1
            {
                get
                {
                    byte[] inputs = BitConverter.GetBytes(fRange1);
                    byte[] revered = new byte[inputs.Length];
                    revered[0] = inputs[3];
                    revered[1] = inputs[2];
                    revered[2] = inputs[1];
                    revered[3] = inputs[0];
                    return revered;
                }
                set
                {
                    fRange1 = BitConverter.ToSingle(value, 0);
                }
            }
            public byte[] aryRange2
            {
                get
                {
                    byte[] inputs = BitConverter.GetBytes(fRange2);
                    byte[] revered = new byte[inputs.Length];
                    revered[0] = inputs[3];
                    revered[1] = inputs[2];
                    revered[2] = inputs[1];
                    revered[3] = inputs[0];
                    return revered;
                }
                set
                {
                    fRange2 = BitConverter.ToSingle(value, 0);
                }
            }
        }

        /// <summary>
        /// Holds one RS entry's settings. The setters clamp out-of-range reply bytes and flag the
        /// entry, so upload writes the corrected value back.
        /// </summary>
        [Serializable]
        public class RSParam
        {
            public byte ID;
            public int DeviceType;
            byte bytRateTmp;
            byte bytStopAndParityTmp;
            /// <summary>
            /// Chooses an INI label key from the type set and the ID, and types in no set keep the
            /// first lookup. Within the 4510 set, type 4516 with ID 2 uses its own key. For the
            /// 4513 and 4515 sets, only IDs 1 and 2 get dedicated keys; other IDs keep the first
            /// lookup.
            /// </summary>
            public string Remark
            {
                get
                {
                    string Name = CsConst.mstrINIDefault.IniReadValue("Public", "0305" + ID.ToString(), "");
                    if (SH5106BGDeviceType.ACM485500DeviceType.Contains(DeviceType))
                    {
                        Name = CsConst.mstrINIDefault.IniReadValue("Public", "0325" + ID.ToString(), "");
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(DeviceType))
                    {
                        Name = CsConst.mstrINIDefault.IniReadValue("Public", "0327" + ID.ToString(), "");
                        if (DeviceType == 4516 && ID == 2)
                        {
                            Name = CsConst.mstrINIDefault.IniReadValue("Public", "03416", "");
                        }
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(DeviceType))
                    {
                        Name = CsConst.mstrINIDefault.IniReadValue("Public", "0331" + ID.ToString(), "");
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(DeviceType))
                    {
                        if (ID == 1)
                            Name = CsConst.mstrINIDefault.IniReadValue("Public", "03350", "");
                        else if (ID == 2)
                            Name = CsConst.mstrINIDefault.IniReadValue("Public", "03360", "");
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(DeviceType))
                    {
                        Name = CsConst.mstrINIDefault.IniReadValue("Public", "0341" + ID.ToString(), "");
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4515.Contains(DeviceType))
                    {
                        if (ID == 1)
                            Name = CsConst.mstrINIDefault.IniReadValue("Public", "03056", "");
                        else if (ID == 2)
                            Name = CsConst.mstrINIDefault.IniReadValue("Public", "03057", "");
                    }
                    return Name;
                }
            }
            public byte bytRate
            {
                get
                {
                    return bytRateTmp;
                }
                set
                {
                    bytRateTmp = value;
                    // Accepts values 0 to 8. For example, 9 becomes 0 and sets isSaveRsParam.
                    if (bytRateTmp > 8)
                    {
                        bytRateTmp = 0;
                        isSaveRsParam = true;
                    }
                }
            }
            public byte bytStopAndParity
            {
                get
                {
                    return bytStopAndParityTmp;
                }
                set
                {
                    bytStopAndParityTmp = value;
                    // Accepts values 1 to 6. For example, 0 or 7 becomes 1 and is flagged.
                    if (bytStopAndParityTmp < 1 || bytStopAndParityTmp > 6)
                    {
                        bytStopAndParityTmp = 1;
                        isSaveRsParam = true;
                    }
                }
            }
            public bool isSaveRsParam = false;
        }

        /// <summary>
        /// Count limits depend on both DeviceType and RSID, so both must be set before Count.
        /// </summary>
        [Serializable]
        public class ConfigParam
        {
            public int DeviceType;
            public byte RSID;//修改成1，2，3等的直接代表存储空间的意思
            byte TimeTmp;
            public byte Time
            {
                get
                {
                    return TimeTmp;
                }
                set
                {
                    TimeTmp = value;
                }
            }
            byte CountTmp;
            public byte Count
            {
                get
                {
                    return CountTmp;
                }
                set
                {
                    // The branches are tested in order, and the first set that contains the type
                    // decides the limit. A type in the 4515 set is therefore handled by the
                    // 4508/4510/4515 branch before the 4514/4515 branch is tested.
                    CountTmp = value;
                    // Slots 1 and 3 cap at 20 and slot 2 at 64. A larger value is cut to the cap
                    // and flagged.
                    if (SH5106BGDeviceType.ACM485500DeviceType.Contains(DeviceType))
                    {
                        if (RSID == 1)
                        {
                            if (CountTmp > 20)
                            {
                                CountTmp = 20;
                                isSaveCount = true;
                            }
                        }
                        else if (RSID == 2)
                        {
                            if (CountTmp > 64)
                            {
                                CountTmp = 64;
                                isSaveCount = true;
                            }
                        }
                        else if (RSID == 3)
                        {
                            if (CountTmp > 20)
                            {
                                CountTmp = 20;
                                isSaveCount = true;
                            }
                        }
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4512.Contains(DeviceType))
                    {
                        // In slot 1, a value above 8 becomes 1, not 8; for example, 12 stores 1.
                        // Slot 2 caps at 32 and slot 3 at 1.
                        if (RSID == 1)
                        {
                            if (CountTmp > 8)//Max这一个值是不能超过8，被限制死了
                            {
                                CountTmp = 1;
                                isSaveCount = true;
                            }
                        }
                        else if (RSID == 2)
                        {
                            if (CountTmp > 32)
                            {
                                CountTmp = 32;
                                isSaveCount = true;
                            }
                        }
                        else if (RSID == 3)
                        {
                            if (CountTmp > 1)
                            {
                                CountTmp = 1;
                                isSaveCount = true;
                            }
                        }
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4508.Contains(DeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4510.Contains(DeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4515.Contains(DeviceType))
                    {
                        // In slot 1, the 4508 set always stores 1 without flagging. The 4515 set
                        // caps at 8 and flags every write, even one within range. Slot 3 caps at
                        // 16, and other slots cap at 32.
                        if (RSID == 1)
                        {
                            if (SH5106BGDeviceType.SH5106BGDeviceType4508.Contains(DeviceType))
                            {
                                CountTmp = 1;//4508类只有一个
                            }
                            else if (SH5106BGDeviceType.SH5106BGDeviceType4515.Contains(DeviceType))
                            {
                                if (CountTmp > 8)
                                {
                                    CountTmp = 8;//4515第一空间为8,值要求 < 9。
                                }
                                isSaveCount = true;
                            }
                        }
                        else if (RSID == 3)
                        {
                            if (CountTmp > 16)
                            {
                                CountTmp = 16;
                                isSaveCount = true;
                            }
                        }
                        else
                        {
                            if (CountTmp > 32)
                            {
                                CountTmp = 32;
                                isSaveCount = true;
                            }
                        }
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4513.Contains(DeviceType))
                    {
                        // Slot 1 caps at 16 and slot 2 at 8. Other slots keep any value.
                        if (RSID == 1)
                        {
                            if (CountTmp > 16)//Max这一个值是不能超过16，被限制死了
                            {
                                CountTmp = 16;
                                isSaveCount = true;
                            }
                        }
                        else if (RSID == 2)
                        {
                            if (CountTmp > 8)
                            {
                                CountTmp = 8;
                                isSaveCount = true;
                            }
                        }
                    }
                    else if (SH5106BGDeviceType.SH5106BGDeviceType4514.Contains(DeviceType) || SH5106BGDeviceType.SH5106BGDeviceType4515.Contains(DeviceType))
                    {
                        // Slot 1 caps at 4 and is flagged on every write. Slot 3 caps at 16, and
                        // other slots cap at 32.
                        if (RSID == 1)
                        {
                            if (CountTmp > 4)
                            {
                                CountTmp = 4;
                            }
                            isSaveCount = true;
                        }
                        else if (RSID == 3)
                        {
                            if (CountTmp > 16)
                            {
                                CountTmp = 16;
                                isSaveCount = true;
                            }
                        }
                        else
                        {
                            if (CountTmp > 32)
                            {
                                CountTmp = 32;
                                isSaveCount = true;
                            }
                        }
                    }
                }
            }
            public bool isSaveTime = false;
            public bool isSaveCount = false;
            public List<ListParam> myList = new List<ListParam>();
        }

        /// <summary>
        /// Represents one list item. RSID and bytListID address it on the device, while savedList
        /// is given its position in myList.
        /// </summary>
        [Serializable]
        public class ListParam
        {
            public byte RSID;
            public byte bytListID;
            public byte bytBusID1;
            public byte bytParam1;
            public byte bytParam2;
            byte bytExtendTmp;
            public byte bytExtend
            {
                get
                {
                    return bytExtendTmp;
                }
                set { bytExtendTmp = value; }
            }
            public string strRemark;
            public bool isSave;
        }
    }
}
