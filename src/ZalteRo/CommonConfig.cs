/*
 * Backs up and restores the per-channel settings of one device using a request-and-reply exchange.
 * DownloadConfig first asks the device how many channels it has in each category
 * (readTypeMaxChannelCount). readAllTypeChannel then walks the chosen categories. In each one,
 * readChannelEnable fetches an enable bitmap, readChannelPropertie learns which property tags a
 * channel supports, and readChannelPropetieValue pulls each property through ReadInfo.
 * saveAdTouchPanleInfo runs the reverse path through saveAllTypeChannel, saveChannelPropertieValue
 * and SaveInfo. Every answer lands in the shared CsConst.myReceiveTmp.myRevBuf and is read as soon
 * as the send returns true, so requests must run one at a time.
 */
namespace ZalteRo {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Marked Serializable, so every field below must itself be serializable for the object to pass
    /// through binary serialization. That includes the private count bytes, the lists, the
    /// basic-info object and the flag array.
    /// </summary>
    [Serializable]
    public class CommonConfig : RenvetoDeviceBackupAndRestore {
        /// <summary>
        /// Set only by DownloadConfig, and only in backup mode, to "subnet-device\remark" with the
        /// remark freshly read from the device; otherwise it keeps whatever value it had.
        /// </summary>
        public string DeviceName;
        /// <summary>
        /// DIndex is neither read nor written by any method in this class.
        /// </summary>
        public int DIndex;
        /// <summary>
        /// There is one list per channel category, and entries are matched on bytLargeType,
        /// byteSmalType and ID together. readChannelEnable fills or rebuilds the lists and
        /// saveAllTypeChannel walks them in order. The read and save paths recreate or skip a null
        /// list, so null is tolerated, but an empty list means nothing is saved for that category.
        /// </summary>
        public List<CommonLight> myCommonLight = new List<CommonLight>();
        public List<CommonCurtain> myCommonCurtain = new List<CommonCurtain>();
        public List<CommonButton> myCommonButton = new List<CommonButton>();
        public List<CommonSensor> myCommonSensor = new List<CommonSensor>();
        public List<CommonAC> myCommonAC = new List<CommonAC>();
        public List<CommonHeat> myCommonHeat = new List<CommonHeat>();
        public List<CommonMusic> myCommonMusic = new List<CommonMusic>();
        public List<CommonFreshAir> myCommonFreshAir = new List<CommonFreshAir>();
        /// <summary>
        /// There is a single basic-info object for the whole device. readChannelEnable replaces it
        /// with a new instance (ID 1, types 0/0) on every basic-info read, so a reference to the
        /// old instance held elsewhere stops seeing new values.
        /// </summary>
        public CommonBasicInfo myCommonBasicInfo = new CommonBasicInfo();
        public List<CommonRS232> myCommonRS232 = new List<CommonRS232>();
        /// <summary>
        /// Indexed by active page minus one: readAllTypeChannel sets slot n - 1 to true after page
        /// n has been read in full. Page 0 sets no slot, and the 255 slots cover pages 1 to 255.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[255];
        /// <summary>
        /// These private bytes back the channel-count properties below. readTypeMaxChannelCount
        /// fills them from the device's reply, and readChannelEnable uses each one as the upper
        /// bound of its ID loop. None of them is reset before a new count request, so a category
        /// missing from a later reply keeps its earlier count.
        /// </summary>
        private byte rw;
        private byte rx;
        private byte ry;
        private byte rz;
        private byte sa;
        private byte sc;
        private byte sd;
        private byte se;
        private byte sf;
        private byte sg;
        /// <summary>
        /// Nonzero means the device reported a basic-info block. readTypeMaxChannelCount only ever
        /// sets it to 1, and readAllTypeChannel skips basic info while it is 0.
        /// </summary>
        public byte CommonBasicCount {
            get {
                return rw;
            }
            set {
                rw = value;
            }
        }
        /// <summary>
        /// This is the highest light ID scanned by readChannelEnable, with IDs running
        /// 1..LightButtonCount. Being a byte, it is at most 255, so the bitmap it indexes is at
        /// most 32 bytes.
        /// </summary>
        public byte LightButtonCount {
            get {
                return rx;
            }
            set {
                rx = value;
            }
        }
        public byte CurtainButtonCount {
            get {
                return ry;
            }
            set {
                ry = value;
            }
        }
        /// <summary>
        /// Upper bound for button IDs. ReadCommonButtonEnable, readChannelEnable and the backup of
        /// button targets all do nothing for buttons while it is 0.
        /// </summary>
        public byte ButtonCount {
            get {
                return rz;
            }
            set {
                rz = value;
            }
        }
        public byte SensorMotionCount {
            get {
                return sa;
            }
            set {
                sa = value;
            }
        }
        /// <summary>
        /// Bounds the AC ID loop. Outside backup mode only the ID equal to num1 within
        /// 1..ACHVACCount is read.
        /// </summary>
        public byte ACHVACCount {
            get {
                return sc;
            }
            set {
                sc = value;
            }
        }
        public byte FHPanleCount {
            get {
                return sd;
            }
            set {
                sd = value;
            }
        }
        public byte MusicThirdCount {
            get {
                return se;
            }
            set {
                se = value;
            }
        }
        public byte FreshAirSysCount {
            get {
                return sf;
            }
            set {
                sf = value;
            }
        }
        /// <summary>
        /// Bounds the RS232 ID loop. Unlike lights, every ID up to this count gets an entry in
        /// myCommonRS232, whether its enable bit is set or not.
        /// </summary>
        public byte RS232TheThirdPartCount {
            get {
                return sg;
            }
            set {
                sg = value;
            }
        }
        /// <summary>
        /// Has an empty body; calling it changes nothing.
        /// </summary>
        public void ReadDefaultInfo() {
        }
        /// <summary>
        /// Reads one device into this object. The name must look like "subnet-device\remark"; for
        /// example "1-20\Hall" gives subnet 1 and device 20. Without a backslash, qaa[1] throws
        /// IndexOutOfRangeException. A part that is not a whole number from 0 to 255 makes
        /// byte.Parse throw. Neither exception is caught here. The method returns false as soon as
        /// a step fails, leaving whatever lists were already filled in place.
        /// </summary>
        public bool DownloadConfig(int DeviceType, string DevName, int intActivePage, byte num1, byte num2) {
            string[] qaa = DevName.Split('\\');
            string DeviceRemark = qaa[1].Trim();
            // From here on DevName holds only the "subnet-device" part before the backslash,
            // trimmed of spaces, until the backup branch overwrites it with the remark.
            DevName = DevName.Split('\\')[0].Trim();
            // The subnet is the text before the first dash and the device the text after it. Any
            // further dash-separated part is ignored, so "1-20-3" still gives 1 and 20.
            byte bytSubID = byte.Parse(DevName.Split('-')[0].ToString());
            byte bytDevID = byte.Parse(DevName.Split('-')[1].ToString());
            // In backup mode the device's own remark is read first. ReadDeviceMainRemark writes it
            // into DevName by ref, and DeviceName is rebuilt from the two IDs and that remark. A
            // failed read aborts before any channel traffic.
            if (CsConst.isBackUp) {
                if (RENVETOSysPF.ReadDeviceMainRemark(bytSubID, bytDevID, ref DevName)) {
                    DeviceName = bytSubID.ToString() + "-" + bytDevID.ToString() + "\\" + DevName;
                } else {
                    return false;
                }
            }
            // The counts must be known before readAllTypeChannel runs, because every category is
            // skipped while its count is zero and the ID loops run up to these counts.
            if (!readTypeMaxChannelCount(bytSubID, bytDevID)) {
                return false;
            }
            // Progress is reported only when a background worker exists and is running. The value
            // 1 marks the counts as read and 100 the end; readAllTypeChannel reports the
            // checkpoints in between.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                CsConst.calculationWorker.ReportProgress(1);
            }
            if (!readAllTypeChannel(intActivePage, DeviceType, bytSubID, bytDevID, num1, num2)) {
                return false;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                CsConst.calculationWorker.ReportProgress(100);
            }
            return true;
        }
        /// <summary>
        /// Writes this object back to the device. It takes the same "subnet-device\remark" string
        /// as DownloadConfig and fails the same way on a malformed one. In restore mode the remark
        /// after the backslash is written as the device's main remark before any channel, followed
        /// by a pause of TimeBetwnNext(20). A failed remark write returns false with nothing else
        /// sent.
        /// </summary>
        public bool saveAdTouchPanleInfo(int DeviceType, string DevName, int intActivePage) {
            string[] qaa = DevName.Split('\\');
            string DeviceRemark = qaa[1].Trim();
            DevName = DevName.Split('\\')[0].Trim();
            byte bytSubID = byte.Parse(DevName.Split('-')[0].ToString());
            byte bytDevID = byte.Parse(DevName.Split('-')[1].ToString());
            if (CsConst.isRestore) {
                if (RENVETOSysPF.ModifyDeviceMainRemark(bytSubID, bytDevID, DeviceRemark, intDeviceType)) {
                    HDLUDP.TimeBetwnNext(20);
                } else {
                    return false;
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                CsConst.calculationWorker.ReportProgress(1);
            }
            // saveAllTypeChannel decides per category what is sent. Outside restore mode, only
            // properties whose own save flag is set go out, so a save after an unedited read sends
            // nothing.
            if (!saveAllTypeChannel(intActivePage, DeviceType, bytSubID, bytDevID)) {
                return false;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                CsConst.calculationWorker.ReportProgress(100);
            }
            return true;
        }
        /// <summary>
        /// Asks the device which channel categories it has and how many of each, using request
        /// 0xE548 with a two-byte zero payload. The reply payload from offset 47 is read as
        /// triplets of large type, small type and count; for example, the bytes 1, 12, 8 set
        /// LightButtonCount to 8. Unknown pairs are ignored. A failed request returns false without
        /// touching any count.
        /// </summary>
        public bool readTypeMaxChannelCount(byte bytSubID, byte bytDevID) {
            RENVETOSend RENVETOSend = CsConst.mySends;
            byte[] tmpInt;
            int i;
            byte[] arayTmp = new byte[2];
            if (RENVETOSend.AddBufToSndList(arayTmp, 0xE548, bytSubID, bytDevID, false, true, true, false,
                DevicestrIP)) {
                // The usable length is the byte at offset 16 minus 33, clamped by ReplyLength to
                // what the buffer holds past offset 47. A byte of 42 gives 9 bytes, which is three
                // triplets. A byte below 33 gives 0, so no count changes.
                tmpInt = new byte[ReplyLength(CsConst.myReceiveTmp.myRevBuf[16] - 33, 47)];
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 47, tmpInt, 0, tmpInt.Length);
                // tmpInt.Length / 3 drops a trailing partial triplet, so 10 bytes give three
                // entries and the tenth byte is never read.
                for (i = 0; i < tmpInt.Length / 3; i++) {
                    // The pair 0/0 only marks that basic info exists. Its third byte is ignored
                    // and the count is fixed at 1.
                    if (tmpInt[i * 3] == 0 && tmpInt[i * 3 + 1] == 0) {
                        CommonBasicCount = 1;
                    } else if (tmpInt[i * 3] == 1 && tmpInt[i * 3 + 1] == 12) {
                        LightButtonCount = tmpInt[i * 3 + 2];
                    } else if (tmpInt[i * 3] == 2 && tmpInt[i * 3 + 1] == 3) {
                        CurtainButtonCount = tmpInt[i * 3 + 2];
                    } else if (tmpInt[i * 3] == 4 && tmpInt[i * 3 + 1] == 1) {
                        ButtonCount = tmpInt[i * 3 + 2];
                    } else if (tmpInt[i * 3] == 5 && tmpInt[i * 3 + 1] == 1) {
                        SensorMotionCount = tmpInt[i * 3 + 2];
                    } else if (tmpInt[i * 3] == 7 && tmpInt[i * 3 + 1] == 0) {
                        ACHVACCount = tmpInt[i * 3 + 2];
                    } else if (tmpInt[i * 3] == 8 && tmpInt[i * 3 + 1] == 2) {
                        FHPanleCount = tmpInt[i * 3 + 2];
                    } else if (tmpInt[i * 3] == 9 && tmpInt[i * 3 + 1] == 1) {
                        MusicThirdCount = tmpInt[i * 3 + 2];
                    } else if (tmpInt[i * 3] == 19 && tmpInt[i * 3 + 1] == 0) {
                        FreshAirSysCount = tmpInt[i * 3 + 2];
                    } else if (tmpInt[i * 3] == 20 && tmpInt[i * 3 + 1] == 1) {
                        RS232TheThirdPartCount = tmpInt[i * 3 + 2];
                    }
                }
                // Pauses after the reply is parsed and before the next request goes out. The
                // failure branch returns without pausing.
                HDLUDP.TimeBetwnNext(10, false);
            } else {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Clamps a length taken from a reply so that copying that many bytes from offset stays
        /// inside the receive buffer. For example, a declared 40 with a 64-byte buffer and offset
        /// 47 leaves 17 bytes available, so 17 is returned. A negative declared length returns 0.
        /// </summary>
        private static int ReplyLength(int declaredLength, int offset) {
            int available = CsConst.myReceiveTmp.myRevBuf.Length - offset;
            return Math.Max(0, Math.Min(declaredLength, available));
        }
        /// <summary>
        /// Rebuilds myCommonButton from the enable bitmap alone, without reading any button
        /// properties or values. Only large type 4, small type 1 and a nonzero ButtonCount lead to
        /// any work. In every other case the list is left as it was and true is returned. A failed
        /// request also returns true, with the list already emptied.
        /// </summary>
        public bool ReadCommonButtonEnable(byte bytLarge, byte bytSamll, byte bytSubID, byte bytDevID, int DeviceType) {
            if (myCommonButton == null) {
                myCommonButton = new List<CommonButton>();
            }
            // With ButtonCount at 0 not even the request is sent, and an earlier list survives
            // unchanged.
            if (ButtonCount > 0) {
                if (bytLarge == 4) {
                    if (bytSamll == 1) {
                        // The list is replaced before the request, so even a failed request leaves
                        // it empty.
                        myCommonButton = new List<CommonButton>();
                        if (CsConst.mySends.AddBufToSndList(new byte[] { bytLarge, bytSamll }, 0x2F06, bytSubID, bytDevID, false, true, true, false,
                            DevicestrIP)) {
                            // The reply byte at 0x1B is the channel count. The bitmap from offset
                            // 28 gets count / 8 + 1 bytes, so 16 channels copy 3 bytes and 7
                            // channels copy 1.
                            byte[] aryUseful = new byte[CsConst.myReceiveTmp.myRevBuf[0x1b] / 8 + 1];
                            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, aryUseful, 0, aryUseful.Length);
                            // The loop runs to the count from readTypeMaxChannelCount, not to the
                            // count in this reply.
                            for (byte tmpByte = 1; tmpByte <= ButtonCount; tmpByte++) {
                                // Button IDs start at 1, so ID n lives in byte (n - 1) / 8 at bit
                                // (n - 1) % 8; for example, ID 10 is byte 1, bit 1.
                                byte tmpInt = aryUseful[(tmpByte - 1) / 8];
                                if (RENVETOSysPF.GetBit(tmpInt, (tmpByte - 1) % 8) == 1) {
                                    CommonButton tmpCommonPropetie = new CommonButton();
                                    tmpCommonPropetie.blEnable = true;
                                    // Disabled buttons are not added at all here, unlike
                                    // readChannelEnable, which keeps them with blEnable false. The
                                    // empty 20-byte remark gives saveChannelPropertieValue a
                                    // buffer to copy even though no remark was read.
                                    tmpCommonPropetie.aryRemark = new byte[20];
                                    tmpCommonPropetie.DeviceType = DeviceType;
                                    tmpCommonPropetie.ID = tmpByte;
                                    tmpCommonPropetie.bytLargeType = bytLarge;
                                    tmpCommonPropetie.byteSmalType = bytSamll;
                                    myCommonButton.Add(tmpCommonPropetie);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the categories chosen by intActivePage in a fixed order: basic info, RS232, light,
        /// curtain, button, sensor, AC, heat, music, fresh air. Page 0 reads all of them. Pages 1
        /// to 9 read one category each, and only when DeviceType is in the matching type list. The
        /// first failing category returns false, leaving later categories unread and the page flag
        /// unset. num1 and num2 are passed on to readChannelEnable.
        /// </summary>
        public bool readAllTypeChannel(int intActivePage, int DeviceType, byte bytSubID, byte bytDevID, byte num1, byte num2) {
            // Page 1 covers basic info for the types listed in intFourCunTouchPanleDeviceType.
            if (intActivePage == 0 || (intActivePage == 1 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonBasicInfo == null) {
                    myCommonBasicInfo = new CommonBasicInfo();
                }
                // Basic info is read only when the count request reported the 0/0 pair.
                if (CommonBasicCount > 0) {
                    if (FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType)) {
                        // For the listed types, the button enable bitmap is fetched first whenever
                        // no buttons are loaded yet, so myCommonButton already holds the enabled
                        // buttons when page 1 is read on its own. Its result is not checked.
                        if (myCommonButton == null || myCommonButton.Count == 0) {
                            ReadCommonButtonEnable(0x04, 0x01, bytSubID, bytDevID, DeviceType);
                        }
                    }
                    // Large and small type 0/0 select the basic-info branch of readChannelEnable,
                    // which replaces myCommonBasicInfo.
                    if (!readChannelEnable(0, 0, bytSubID, bytDevID, num1, num2, DeviceType)) {
                        return false;
                    }
                }
            }
            // RS232 shares page 1 with basic info but is gated by intThirdPartyRS232DeviceType
            // instead. On page 1 a device type can therefore get either block or both.
            if (intActivePage == 0 || (intActivePage == 1 && FourCunTouchPanleDeviceType.intThirdPartyRS232DeviceType.Contains(DeviceType))) {
                if (myCommonRS232 == null) {
                    myCommonRS232 = new List<CommonRS232>();
                }
                // Large type 0x14 (20) with small type 1 is the RS232 pair reported by
                // readTypeMaxChannelCount.
                if (RS232TheThirdPartCount > 0) {
                    if (!readChannelEnable(0x14, 0x01, bytSubID, bytDevID, num1, num2, DeviceType)) {
                        return false;
                    }
                }
            }
            // The progress checkpoints between categories run 2, 10, 20, 30 and so on up to 80.
            // Each is reported whether or not the category before it was read.
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                CsConst.calculationWorker.ReportProgress(2);
            }
            if (intActivePage == 0 || (intActivePage == 2 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonLight == null) {
                    myCommonLight = new List<CommonLight>();
                }
                // The light pair is 1/0x0C, the same pair whose count readTypeMaxChannelCount
                // stores in LightButtonCount.
                if (LightButtonCount > 0) {
                    if (!readChannelEnable(0x01, 0x0C, bytSubID, bytDevID, num1, num2, DeviceType)) {
                        return false;
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                CsConst.calculationWorker.ReportProgress(10);
            }
            if (intActivePage == 0 || (intActivePage == 3 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonCurtain == null) {
                    myCommonCurtain = new List<CommonCurtain>();
                }
                if (CurtainButtonCount > 0) {
                    if (!readChannelEnable(0x02, 0x03, bytSubID, bytDevID, num1, num2, DeviceType)) {
                        return false;
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                CsConst.calculationWorker.ReportProgress(20);
            }
            // Page 4 reads buttons. readChannelEnable rebuilds the button list with every ID from
            // 1 to ButtonCount, enabled or not.
            if (intActivePage == 0 || (intActivePage == 4 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonButton == null) {
                    myCommonButton = new List<CommonButton>();
                }
                if (ButtonCount > 0) {
                    if (!readChannelEnable(0x04, 0x01, bytSubID, bytDevID, num1, num2, DeviceType)) {
                        return false;
                    }
                    // In backup mode, each enabled button's targets are also pulled. The code
                    // first reads a bitmap of which target slots are in use, then sends one
                    // request per used slot. Targets is reset for every button, enabled or not, so
                    // disabled buttons end up with an empty list.
                    if (CsConst.isBackUp) {
                        byte tmpResult = 0;
                        byte[] sendBuffAlter = new byte[4];
                        for (int i = 0; i < myCommonButton.Count; i++) {
                            myCommonButton[i].Targets = new List<UVCMD.ControlTargets>();
                            if (myCommonButton[i].blEnable) {
                                // The query is request 0x2F02 with large type 4, small type 1, the
                                // button ID and property tag 7.
                                sendBuffAlter = new byte[4];
                                sendBuffAlter[0] = 0x04;
                                sendBuffAlter[1] = 0x01;
                                sendBuffAlter[2] = myCommonButton[i].ID;
                                sendBuffAlter[3] = 0x07;
                                // The four check parameters mirror the request bytes while it is
                                // in flight. They are lowered on both the success and the failure
                                // path.
                                CsConst.IsCheckParam4 = true;
                                CsConst.bytParam1 = sendBuffAlter[0];
                                CsConst.bytParam2 = sendBuffAlter[1];
                                CsConst.bytParam3 = sendBuffAlter[2];
                                CsConst.bytParam4 = sendBuffAlter[3];
                                byte[] tmpByte = null;
                                if (CsConst.mySends.AddBufToSndList(sendBuffAlter, 0x2F02, bytSubID, bytDevID, false, true, true, false, DevicestrIP)) {
                                    // The reply byte at 0x1D is the number of target slots, and
                                    // the bitmap follows at 0x1E.
                                    tmpResult = CsConst.myReceiveTmp.myRevBuf[0x1D];
                                    // Slot bits are rounded up to whole bytes: 10 slots give 10 /
                                    // 8 = 1, and the remainder 2 adds one more, so 2 bytes; 16
                                    // slots give exactly 2.
                                    byte tmpByte1 = (byte)(tmpResult / 8);
                                    if (tmpResult % 8 != 0) {
                                        ++tmpByte1;
                                    }
                                    tmpByte = new byte[tmpByte1];
                                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmpByte, 0, tmpByte.Length);
                                    // Only the success path pauses. The failure path lowers the
                                    // flag and returns false, abandoning the remaining buttons.
                                    HDLUDP.TimeBetwnNext(20, false);
                                } else {
                                    CsConst.IsCheckParam4 = false;
                                    return false;
                                }
                                CsConst.IsCheckParam4 = false;
                                // Slots are numbered from 1; slot k is bit (k - 1) % 8 of byte (k
                                // - 1) / 8, so slot 9 is bit 0 of the second byte. A slot count of
                                // 0 skips the loop.
                                for (byte k = 1; k <= tmpResult; ++k) {
                                    if (RENVETOSysPF.GetBit(tmpByte[(k - 1) / 8], (k - 1) % 8) == 1) {
                                        sendBuffAlter = new byte[2];
                                        sendBuffAlter[0] = myCommonButton[i].ID;
                                        sendBuffAlter[1] = k;
                                        // Only two check parameters are raised here: the button ID
                                        // and the slot number.
                                        CsConst.IsCheckParam2 = true;
                                        CsConst.bytParam1 = sendBuffAlter[0];
                                        CsConst.bytParam2 = sendBuffAlter[1];
                                        // Each used slot is read with request 0xE000 carrying the
                                        // button ID and slot number. The last flag passed is true
                                        // only for device types in
                                        // CsConst.minAllWirelessDeviceType.
                                        if (CsConst.mySends.AddBufToSndList(sendBuffAlter, 0xE000, bytSubID, bytDevID, false, true, true,
                                            CsConst.minAllWirelessDeviceType.Contains((DeviceType)), DevicestrIP)) {
                                            UVCMD.ControlTargets tmpControlTargets = new UVCMD.ControlTargets();
                                            tmpControlTargets.ID = sendBuffAlter[1];
                                            // Reply bytes 0x1B to 0x21 are copied in order into
                                            // Type, SubnetID, DeviceID and Param1 to Param4. The
                                            // slot number itself becomes the target's ID.
                                            tmpControlTargets.Type = CsConst.myReceiveTmp.myRevBuf[0x1B];
                                            tmpControlTargets.SubnetID = CsConst.myReceiveTmp.myRevBuf[0x1C];
                                            tmpControlTargets.DeviceID = CsConst.myReceiveTmp.myRevBuf[0x1D];
                                            tmpControlTargets.Param1 = CsConst.myReceiveTmp.myRevBuf[0x1E];
                                            tmpControlTargets.Param2 = CsConst.myReceiveTmp.myRevBuf[0x1F];
                                            tmpControlTargets.Param3 = CsConst.myReceiveTmp.myRevBuf[0x20];
                                            tmpControlTargets.Param4 = CsConst.myReceiveTmp.myRevBuf[0x21];
                                            myCommonButton[i].Targets.Add(tmpControlTargets);
                                        } else {
                                            // A failed target read returns false at once. This
                                            // button keeps the targets gathered so far, and later
                                            // buttons keep whatever Targets they had before.
                                            CsConst.IsCheckParam2 = false;
                                            return false;
                                        }
                                        CsConst.IsCheckParam2 = false;
                                    }
                                }
                            }
                            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                                // Progress spans 20 to 30 across the buttons: with 4 buttons,
                                // index 2 reports 20 + 2 * 10 / 4 = 25. The list is non-empty
                                // inside the loop, so the division never has a zero divisor.
                                CsConst.calculationWorker.ReportProgress(20 + i * 10 / myCommonButton.Count);
                            }
                        }
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                CsConst.calculationWorker.ReportProgress(30);
            }
            // Sensors, AC, heat, music and fresh air follow the same shape: create the list if it
            // is null, then read only when the device reported a nonzero count for that category.
            if (intActivePage == 0 || (intActivePage == 5 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonSensor == null) {
                    myCommonSensor = new List<CommonSensor>();
                }
                if (SensorMotionCount > 0) {
                    if (!readChannelEnable(0x05, 0x01, bytSubID, bytDevID, num1, num2, DeviceType)) {
                        return false;
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                CsConst.calculationWorker.ReportProgress(40);
            }
            if (intActivePage == 0 || (intActivePage == 6 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonAC == null) {
                    myCommonAC = new List<CommonAC>();
                }
                // The AC pair is 7/0. Outside backup mode only the ID equal to num1 is read, so
                // num1 decides which AC is loaded.
                if (ACHVACCount > 0) {
                    if (!readChannelEnable(0x07, 0x00, bytSubID, bytDevID, num1, num2, DeviceType)) {
                        return false;
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                CsConst.calculationWorker.ReportProgress(50);
            }
            if (intActivePage == 0 || (intActivePage == 7 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonHeat == null) {
                    myCommonHeat = new List<CommonHeat>();
                }
                // The heat pair is 8/2, with the same num1 rule as the AC.
                if (FHPanleCount > 0) {
                    if (!readChannelEnable(0x08, 0x02, bytSubID, bytDevID, num1, num2, DeviceType)) {
                        return false;
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                CsConst.calculationWorker.ReportProgress(60);
            }
            if (intActivePage == 0 || (intActivePage == 8 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonMusic == null) {
                    myCommonMusic = new List<CommonMusic>();
                }
                // The music pair is 9/1, again with the num1 rule.
                if (MusicThirdCount > 0) {
                    if (!readChannelEnable(0x09, 0x01, bytSubID, bytDevID, num1, num2, DeviceType)) {
                        return false;
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                CsConst.calculationWorker.ReportProgress(70);
            }
            if (intActivePage == 0 || (intActivePage == 9 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonFreshAir == null) {
                    myCommonFreshAir = new List<CommonFreshAir>();
                }
                // The fresh-air pair is 0x13 (19)/0, again with the num1 rule.
                if (FreshAirSysCount > 0) {
                    if (!readChannelEnable(0x13, 0x00, bytSubID, bytDevID, num1, num2, DeviceType)) {
                        return false;
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                CsConst.calculationWorker.ReportProgress(80);
            }
            // Records page n as read in slot n - 1. Page 0 sets no slot even though every category
            // was read.
            if (intActivePage > 0) {
                MyRead2UpFlags[intActivePage - 1] = true;
            }
            return true;
        }
        /// <summary>
        /// Writes the categories chosen by intActivePage in the same order and with the same page
        /// gating as readAllTypeChannel. Unlike the read side it ignores the channel counts:
        /// whatever the lists hold is written, and a null list is skipped. The first failing write
        /// returns false, and nothing after it is sent.
        /// </summary>
        public bool saveAllTypeChannel(int intActivePage, int DeviceType, byte bytSubID, byte bytDevID) {
            if (intActivePage == 0 || (intActivePage == 1 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                // Basic info goes out as one object rather than a list, and a null object is
                // skipped.
                if (myCommonBasicInfo != null) {
                    if (!saveChannelPropertieValue(myCommonBasicInfo, bytSubID, bytDevID, DeviceType)) {
                        return false;
                    }
                }
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                CsConst.calculationWorker.ReportProgress(2);
            }
            // RS232 channels are written one by one; progress is 3 * i, so channel index 5 reports
            // 15.
            if (intActivePage == 0 || (intActivePage == 1 && FourCunTouchPanleDeviceType.intThirdPartyRS232DeviceType.Contains(DeviceType))) {
                if (myCommonRS232 != null) {
                    for (int i = 0; i < myCommonRS232.Count; i++) {
                        if (!saveChannelPropertieValue(myCommonRS232[i], bytSubID, bytDevID, DeviceType)) {
                            return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                            CsConst.calculationWorker.ReportProgress(3 * i);
                        }
                    }
                }
            }
            // Lights occupy progress 2 to 7; each later category starts five points higher.
            if (intActivePage == 0 || (intActivePage == 2 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonLight != null) {
                    for (int i = 0; i < myCommonLight.Count; i++) {
                        if (!saveChannelPropertieValue(myCommonLight[i], bytSubID, bytDevID, DeviceType)) {
                            return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                            // Each list spreads over five progress points: with 10 lights, index 4
                            // reports 2 + 5 * 4 / 10 = 4 in integer arithmetic. Inside the loop
                            // the count is at least 1.
                            CsConst.calculationWorker.ReportProgress(2 + 5 * i / (myCommonLight.Count));
                        }
                    }
                }
            }
            if (intActivePage == 0 || (intActivePage == 3 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonCurtain != null) {
                    for (int i = 0; i < myCommonCurtain.Count; i++) {
                        if (!saveChannelPropertieValue(myCommonCurtain[i], bytSubID, bytDevID, DeviceType)) {
                            return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                            CsConst.calculationWorker.ReportProgress(7 + 5 * i / (myCommonCurtain.Count));
                        }
                    }
                }
            }
            if (intActivePage == 0 || (intActivePage == 4 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                // Buttons are written in list order: first the button's own properties, then, in
                // restore mode, its targets.
                if (myCommonButton != null) {
                    for (int i = 0; i < myCommonButton.Count; i++) {
                        if (!saveChannelPropertieValue(myCommonButton[i], bytSubID, bytDevID, DeviceType)) {
                            return false;
                        }
                        // In restore mode, every stored target of the button is written after the
                        // button's own properties.
                        if (CsConst.isRestore) {
                            if (myCommonButton[i].Targets != null && myCommonButton[i].Targets.Count > 0) {
                                for (int j = 0; j < myCommonButton[i].Targets.Count; j++) {
                                    // Each target goes out as a nine-byte record: button ID, slot
                                    // ID, type, subnet, device and the four parameters, mirroring
                                    // the fields read during backup.
                                    byte[] SaveMember = new byte[9];
                                    SaveMember[0] = myCommonButton[i].ID;
                                    SaveMember[1] = myCommonButton[i].Targets[j].ID;
                                    SaveMember[2] = myCommonButton[i].Targets[j].Type;
                                    SaveMember[3] = myCommonButton[i].Targets[j].SubnetID;
                                    SaveMember[4] = myCommonButton[i].Targets[j].DeviceID;
                                    SaveMember[5] = myCommonButton[i].Targets[j].Param1;
                                    SaveMember[6] = myCommonButton[i].Targets[j].Param2;
                                    SaveMember[7] = myCommonButton[i].Targets[j].Param3;
                                    SaveMember[8] = myCommonButton[i].Targets[j].Param4;
                                    // The check parameters hold the button ID and the slot number
                                    // while the write is in flight.
                                    CsConst.IsCheckParam2 = true;
                                    CsConst.bytParam1 = SaveMember[0];
                                    CsConst.bytParam2 = SaveMember[1];
                                    // Targets are written with request 0xE002; the wireless flag
                                    // is chosen the same way as in the backup read.
                                    if (CsConst.mySends.AddBufToSndList(SaveMember, 0xE002, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains((DeviceType)), DevicestrIP)) {
                                        // A longer pause, TimeBetwnNext(50), follows each
                                        // successful target write.
                                        HDLUDP.TimeBetwnNext(50);
                                    } else {
                                        // A failed target write returns false, so later targets
                                        // and buttons are not sent.
                                        CsConst.IsCheckParam2 = false;
                                        return false;
                                    }
                                    CsConst.IsCheckParam2 = false;
                                }
                            }
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                            // Buttons report progress 12 to 17, after the button and all its
                            // targets are done.
                            CsConst.calculationWorker.ReportProgress(12 + 5 * i / (myCommonButton.Count));
                        }
                    }
                }
            }
            if (intActivePage == 0 || (intActivePage == 5 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonSensor != null) {
                    for (int i = 0; i < myCommonSensor.Count; i++) {
                        if (!saveChannelPropertieValue(myCommonSensor[i], bytSubID, bytDevID, DeviceType)) {
                            return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                            CsConst.calculationWorker.ReportProgress(17 + 5 * i / (myCommonSensor.Count));
                        }
                    }
                }
            }
            if (intActivePage == 0 || (intActivePage == 6 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonAC != null) {
                    for (int i = 0; i < myCommonAC.Count; i++) {
                        if (!saveChannelPropertieValue(myCommonAC[i], bytSubID, bytDevID, DeviceType)) {
                            return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                            CsConst.calculationWorker.ReportProgress(22 + 5 * i / (myCommonAC.Count));
                        }
                    }
                }
            }
            if (intActivePage == 0 || (intActivePage == 7 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonHeat != null) {
                    for (int i = 0; i < myCommonHeat.Count; i++) {
                        if (!saveChannelPropertieValue(myCommonHeat[i], bytSubID, bytDevID, DeviceType)) {
                            return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                            CsConst.calculationWorker.ReportProgress(27 + 5 * i / (myCommonHeat.Count));
                        }
                    }
                }
            }
            if (intActivePage == 0 || (intActivePage == 8 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonMusic != null) {
                    for (int i = 0; i < myCommonMusic.Count; i++) {
                        if (!saveChannelPropertieValue(myCommonMusic[i], bytSubID, bytDevID, DeviceType)) {
                            return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                            CsConst.calculationWorker.ReportProgress(32 + 5 * i / (myCommonMusic.Count));
                        }
                    }
                }
            }
            if (intActivePage == 0 || (intActivePage == 9 && FourCunTouchPanleDeviceType.intFourCunTouchPanleDeviceType.Contains(DeviceType))) {
                if (myCommonFreshAir != null) {
                    for (int i = 0; i < myCommonFreshAir.Count; i++) {
                        if (!saveChannelPropertieValue(myCommonFreshAir[i], bytSubID, bytDevID, DeviceType)) {
                            return false;
                        }
                        if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) {
                            CsConst.calculationWorker.ReportProgress(37 + 5 * i / (myCommonFreshAir.Count));
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Builds one write packet per property of a channel and sends each through SaveInfo. Every
        /// packet starts with large type, small type, channel ID and the property tag, then the
        /// value. A property is written only if the device listed it (the Show flags set by
        /// readChannelPropertie) and either restore mode is on or its own save flag is set. The
        /// first failed write returns false and skips the remaining properties.
        /// </summary>
        public bool saveChannelPropertieValue(CommonPropetie temp, byte bytSubID, byte bytDevID, int DeviceType) {
            byte[] arayTmp = null;
            if (temp is CommonLight) {
                CommonLight tmp = (CommonLight)temp;
                // Light tags: 0 remark, 1 LoadMinLimit, 2 LoadMaxLimit, 3 MaxLevel, 4 Curve, 5
                // SwitchDelay, 6 ProtectDelay, 7 arayPower, 8 target channel, 0x0A bytIcon.
                if (tmp.ShowRemark) {
                    if (CsConst.isRestore || tmp.isSaveRemark) {
                        arayTmp = new byte[24];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x00;
                        // The remark packet is 24 bytes: the 4-byte header plus the remark.
                        // aryRemark must be non-null and at most 20 bytes, or Array.Copy throws.
                        Array.Copy(tmp.aryRemark, 0, arayTmp, 4, tmp.aryRemark.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // Single-byte properties use a 5-byte packet with the value in byte 4; the tag in
                // byte 3 tells the device which property it is.
                if (tmp.ShowLoadMinLimit) {
                    if (CsConst.isRestore || tmp.isSaveLoadMinLimit) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x01;
                        arayTmp[4] = tmp.LoadMinLimit;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.ShowLoadMaxLimit) {
                    if (CsConst.isRestore || tmp.isSaveLoadMaxLimit) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x02;
                        arayTmp[4] = tmp.LoadMaxLimit;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.ShowMaxLevel) {
                    if (CsConst.isRestore || tmp.isSaveMaxLevel) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x03;
                        arayTmp[4] = tmp.MaxLevel;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.ShowCurve) {
                    if (CsConst.isRestore || tmp.isSaveCurve) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x04;
                        arayTmp[4] = tmp.Curve;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // Two-byte values go out high byte first: a SwitchDelay of 300 becomes 1 and 44.
                // Values of 65536 or more, or negative ones, make Convert.ToByte throw
                // OverflowException.
                if (tmp.ShowSwitchDelay) {
                    if (CsConst.isRestore || tmp.isSaveSwitchDelay) {
                        arayTmp = new byte[6];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x05;
                        arayTmp[4] = Convert.ToByte(tmp.SwitchDelay / 256);
                        arayTmp[5] = Convert.ToByte(tmp.SwitchDelay % 256);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // ProtectDelay uses the same two-byte layout under tag 6.
                if (tmp.ShowProtectDelay) {
                    if (CsConst.isRestore || tmp.isSaveProtectDelay) {
                        arayTmp = new byte[6];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x06;
                        arayTmp[4] = Convert.ToByte(tmp.ProtectDelay / 256);
                        arayTmp[5] = Convert.ToByte(tmp.ProtectDelay % 256);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // arayPower is copied after the header into an 8-byte packet, so it must be
                // non-null and at most 4 bytes long.
                if (tmp.ShowPower) {
                    if (CsConst.isRestore || tmp.isSavePower) {
                        arayTmp = new byte[8];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x07;
                        Array.Copy(tmp.arayPower, 0, arayTmp, 4, tmp.arayPower.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // Target-channel packets are 10 bytes: the enable byte, subnet, device, large
                // type, small type and channel of myTargetChannelPropetie, which must not be null.
                if (tmp.ShowTargetChannelPropetie) {
                    if (CsConst.isRestore || tmp.isSaveChannelPropetie) {
                        arayTmp = new byte[10];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x08;
                        arayTmp[4] = tmp.myTargetChannelPropetie.Enable;
                        arayTmp[5] = tmp.myTargetChannelPropetie.SubnetID;
                        arayTmp[6] = tmp.myTargetChannelPropetie.DeviceID;
                        arayTmp[7] = tmp.myTargetChannelPropetie.LargeType;
                        arayTmp[8] = tmp.myTargetChannelPropetie.SmallType;
                        arayTmp[9] = tmp.myTargetChannelPropetie.Channel;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // The light icon uses tag 0x0A. Tag 9 is read by readChannelPropetieValue but has
                // no write here.
                if (tmp.isShowIconType) {
                    if (CsConst.isRestore || tmp.isSaveIconType) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x0A;
                        arayTmp[4] = tmp.bytIcon;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
            } else if (temp is CommonCurtain) {
                // Curtain tags: 0 remark, 1 intRunTime as two bytes high first, 2 motor, 3
                // bytJobTime, 4 target channel, 5 bytIcon.
                CommonCurtain tmp = (CommonCurtain)temp;
                if (tmp.ShowRemark) {
                    if (CsConst.isRestore || tmp.isSaveRemark) {
                        arayTmp = new byte[24];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x00;
                        Array.Copy(tmp.aryRemark, 0, arayTmp, 4, tmp.aryRemark.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // An intRunTime of 1000 goes out as 3 and 232; values of 65536 or more throw
                // OverflowException.
                if (tmp.isShowRunTime) {
                    if (CsConst.isRestore || tmp.isSaveRunTime) {
                        arayTmp = new byte[6];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x01;
                        arayTmp[4] = Convert.ToByte(tmp.intRunTime / 256);
                        arayTmp[5] = Convert.ToByte(tmp.intRunTime % 256);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // The motor setting is one byte under tag 2.
                if (tmp.isShowMotor) {
                    if (CsConst.isRestore || tmp.isSaveMotor) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x02;
                        arayTmp[4] = tmp.motor;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowJobTime) {
                    if (CsConst.isRestore || tmp.isSaveJobTime) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x03;
                        arayTmp[4] = tmp.bytJobTime;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // The curtain target channel uses tag 4, where lights use tag 8; tags are numbered
                // per category.
                if (tmp.ShowTargetChannelPropetie) {
                    if (CsConst.isRestore || tmp.isSaveChannelPropetie) {
                        arayTmp = new byte[10];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x04;
                        arayTmp[4] = tmp.myTargetChannelPropetie.Enable;
                        arayTmp[5] = tmp.myTargetChannelPropetie.SubnetID;
                        arayTmp[6] = tmp.myTargetChannelPropetie.DeviceID;
                        arayTmp[7] = tmp.myTargetChannelPropetie.LargeType;
                        arayTmp[8] = tmp.myTargetChannelPropetie.SmallType;
                        arayTmp[9] = tmp.myTargetChannelPropetie.Channel;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowIconType) {
                    if (CsConst.isRestore || tmp.isSaveIconType) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x05;
                        arayTmp[4] = tmp.bytIcon;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
            } else if (temp is CommonButton) {
                // Button tags: 0 remark, 1 Mode, 2 EnableDimmer, 3 SaveDimmer, 4 StateLight, 5
                // arayStateLightColor, 8 bytIcon.
                CommonButton tmp = (CommonButton)temp;
                if (tmp.ShowRemark) {
                    if (CsConst.isRestore || tmp.isSaveRemark) {
                        arayTmp = new byte[24];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x00;
                        Array.Copy(tmp.aryRemark, 0, arayTmp, 4, tmp.aryRemark.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowMode) {
                    if (CsConst.isRestore || tmp.isSaveMode) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x01;
                        arayTmp[4] = tmp.Mode;
                        // A successful mode write leads to the shortcut handling below; a failed
                        // one returns before it.
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                        else
                        {
                            // to fix shortcut on device
                            tmp.blEnable = ! (tmp.Mode == 0 || tmp.Mode == 255);
                            // After a successful mode write, blEnable follows the new mode, with 0
                            // and 255 counting as disabled. For device types in
                            // intTheWholeCommonProtocolDeviceType, a button whose mode is no
                            // longer 1 is then taken out of the basic-info shortcut list.
                            if (FourCunTouchPanleDeviceType.intTheWholeCommonProtocolDeviceType.Contains((DeviceType)))
                            {
                                if (myCommonBasicInfo != null)
                                {
                                   if (myCommonBasicInfo.arayShortCut != null)
                                   {
                                       // Nothing is sent when the list does not contain this
                                       // button's ID, or when the mode is 1.
                                       if (tmp.Mode != 0x01 && myCommonBasicInfo.arayShortCut.Contains(temp.ID)) {
                                            for (int y = 0; y < myCommonBasicInfo.arayShortCut.Length; y++)
                                            {
                                             // Every slot holding this ID is zeroed in the
                                             // in-memory array, so a later basic-info save also
                                             // sends the cleared slots.
                                             if (myCommonBasicInfo.arayShortCut[y] == temp.ID) {myCommonBasicInfo.arayShortCut[y] = 0;}
                                             }
                                             // The shortcut packet uses basic info's own header
                                             // and tag 0x0E followed by the whole array, so a
                                             // 6-slot array gives a 10-byte packet. It is written
                                             // even when basic info's own save flag is clear.
                                             arayTmp = new byte[4 + myCommonBasicInfo.arayShortCut.Length];
                                             arayTmp[0] = myCommonBasicInfo.bytLargeType;
                                             arayTmp[1] = myCommonBasicInfo.byteSmalType;
                                             arayTmp[2] = myCommonBasicInfo.ID;
                                             arayTmp[3] = 0x0E;
                                             Array.Copy(myCommonBasicInfo.arayShortCut, 0, arayTmp, 4, myCommonBasicInfo.arayShortCut.Length);
                                             // A failed shortcut write returns false, skipping the
                                             // button's remaining properties.
                                             if (!SaveInfo(myCommonBasicInfo, arayTmp, bytSubID, bytDevID)) {return false;}
                                        }
                                    }
                                }      
                            }
                        }
                    }
                }
                // The EnableDimmer byte goes under tag 2.
                if (tmp.isShowEnableDimmer) {
                    if (CsConst.isRestore || tmp.isSaveEnableDimmer) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x02;
                        arayTmp[4] = tmp.EnableDimmer;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowSaveDimmer) {
                    if (CsConst.isRestore || tmp.isSaveDimmer) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x03;
                        arayTmp[4] = tmp.SaveDimmer;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowStateLight) {
                    if (CsConst.isRestore || tmp.isSaveStatusLight) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x04;
                        arayTmp[4] = tmp.StateLight;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // The colour packet is 7 bytes, so arayStateLightColor may hold at most 3 bytes,
                // the size ReadInfo stores.
                if (tmp.isShowStateLightColor) {
                    if (CsConst.isRestore || tmp.isShowStateLightColor) {
                        arayTmp = new byte[7];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x05;
                        Array.Copy(tmp.arayStateLightColor, 0, arayTmp, 4, tmp.arayStateLightColor.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // The button icon uses tag 8; tags 6 and 7 have no branch for buttons.
                if (tmp.isShowIcon) {
                    if (CsConst.isRestore || tmp.isSaveIcon) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x08;
                        arayTmp[4] = tmp.bytIcon;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
            } else if (temp is CommonSensor) {
                // Sensor tags: 0 remark, 1 Enable, 2 bytSensitivity.
                CommonSensor tmp = (CommonSensor)temp;
                if (tmp.ShowRemark) {
                    if (CsConst.isRestore || tmp.isSaveRemark) {
                        arayTmp = new byte[24];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x00;
                        Array.Copy(tmp.aryRemark, 0, arayTmp, 4, tmp.aryRemark.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowEnable) {
                    if (CsConst.isRestore || tmp.isSaveEnable) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x01;
                        arayTmp[4] = tmp.Enable;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShwoSensitivity) {
                    if (CsConst.isRestore || tmp.isSaveSensitivity) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x02;
                        arayTmp[4] = tmp.bytSensitivity;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
            } else if (temp is CommonAC) {
                // AC tags: 0 remark, 1 arayMode, 2 bytTemperatureType, 3 araLimit, 4
                // arayTemperatureSource, 5 bytCompensate, 6 arayFan, 7 bytSwingingWind, 8
                // bytOperationType, 9 bytEnenergy, 0x0A target channel, 0x0B bytShowTemperature.
                CommonAC tmp = (CommonAC)temp;
                if (tmp.ShowRemark) {
                    if (CsConst.isRestore || tmp.isSaveRemark) {
                        arayTmp = new byte[24];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x00;
                        Array.Copy(tmp.aryRemark, 0, arayTmp, 4, tmp.aryRemark.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // arayMode is stored with the item count in its last byte and the bitmap bytes
                // before it. The packet moves the count to byte 4 and puts the bitmap after it.
                if (tmp.isShowMode) {
                    if (CsConst.isRestore || tmp.isSaveMode) {
                        arayTmp = new byte[4 + tmp.arayMode.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x01;
                        // For example, arayMode = [b0, b1, 12] is sent as the header, then 12, b0,
                        // b1. The array must hold at least one byte.
                        arayTmp[4] = tmp.arayMode[tmp.arayMode.Length - 1];
                        Array.Copy(tmp.arayMode, 0, arayTmp, 5, tmp.arayMode.Length - 1);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowTemperatureType) {
                    if (CsConst.isRestore || tmp.isSaveTemperatureType) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x02;
                        arayTmp[4] = tmp.bytTemperatureType;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // araLimit is copied whole after the header; ReadInfo stores it as 2 bytes.
                if (tmp.isShowLimit) {
                    if (CsConst.isRestore || tmp.isSaveLimit) {
                        arayTmp = new byte[4 + tmp.araLimit.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x03;
                        Array.Copy(tmp.araLimit, 0, arayTmp, 4, tmp.araLimit.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // Same rotation as the mode: with 3 sources arayTemperatureSource is 16 bytes, 15
                // entry bytes then the count, and it is sent as the count followed by the 15
                // bytes.
                if (tmp.isShowTemperatureSource) {
                    if (CsConst.isRestore || tmp.isSaveTemperatureSource) {
                        arayTmp = new byte[4 + tmp.arayTemperatureSource.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x04;
                        arayTmp[4] = tmp.arayTemperatureSource[tmp.arayTemperatureSource.Length - 1];
                        Array.Copy(tmp.arayTemperatureSource, 0, arayTmp, 5, tmp.arayTemperatureSource.Length - 1);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowCompensate) {
                    if (CsConst.isRestore || tmp.isSaveCompensate) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x05;
                        arayTmp[4] = tmp.bytCompensate;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // The fan list uses the same count-last layout as arayMode.
                if (tmp.isShowFan) {
                    if (CsConst.isRestore || tmp.isSaveFan) {
                        arayTmp = new byte[4 + tmp.arayFan.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x06;
                        arayTmp[4] = tmp.arayFan[tmp.arayFan.Length - 1];
                        Array.Copy(tmp.arayFan, 0, arayTmp, 5, tmp.arayFan.Length - 1);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShwoSwingingWind) {
                    if (CsConst.isRestore || tmp.isSaveSwingingWind) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x07;
                        arayTmp[4] = tmp.bytSwingingWind;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowOperationType) {
                    if (CsConst.isRestore || tmp.isSaveOperationType) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x08;
                        arayTmp[4] = tmp.bytOperationType;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowEnenergy) {
                    if (CsConst.isRestore || tmp.isSaveEnenergy) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x09;
                        arayTmp[4] = tmp.bytEnenergy;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // The AC target channel uses tag 0x0A, and the isSavepropetie flag.
                if (tmp.isShowPropetie) {
                    if (CsConst.isRestore || tmp.isSavepropetie) {
                        arayTmp = new byte[10];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x0A;
                        arayTmp[4] = tmp.myTargetChannelPropetie.Enable;
                        arayTmp[5] = tmp.myTargetChannelPropetie.SubnetID;
                        arayTmp[6] = tmp.myTargetChannelPropetie.DeviceID;
                        arayTmp[7] = tmp.myTargetChannelPropetie.LargeType;
                        arayTmp[8] = tmp.myTargetChannelPropetie.SmallType;
                        arayTmp[9] = tmp.myTargetChannelPropetie.Channel;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // bytShowTemperature goes under tag 0x0B for the AC; the heat branch reads the
                // same field under 0x0E.
                if (tmp.isShowTemperature) {
                    if (CsConst.isRestore || tmp.isSaveShowTemperature) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x0B;
                        arayTmp[4] = tmp.bytShowTemperature;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
            } else if (temp is CommonHeat) {
                // Heat tags 0 to 5 follow the AC layout. Tags 6 to 0x0F are bytControlType,
                // bytCycle, bytPMW1/bytPMW2, bytSpeed, target channel, bytFHMode, arayTime, relay
                // channels, bytShowTemperature (read only) and arayModeTemperature.
                CommonHeat tmp = (CommonHeat)temp;
                if (tmp.ShowRemark) {
                    if (CsConst.isRestore || tmp.isSaveRemark) {
                        arayTmp = new byte[24];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x00;
                        Array.Copy(tmp.aryRemark, 0, arayTmp, 4, tmp.aryRemark.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // The heat mode uses the same count-last rotation as the AC mode.
                if (tmp.isShowMode) {
                    if (CsConst.isRestore || tmp.isSaveMode) {
                        arayTmp = new byte[4 + tmp.arayMode.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x01;
                        arayTmp[4] = tmp.arayMode[tmp.arayMode.Length - 1];
                        Array.Copy(tmp.arayMode, 0, arayTmp, 5, tmp.arayMode.Length - 1);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowTemperatureType) {
                    if (CsConst.isRestore || tmp.isSaveTemperatureType) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x02;
                        arayTmp[4] = tmp.bytTemperatureType;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowLimit) {
                    if (CsConst.isRestore || tmp.isSaveLimit) {
                        arayTmp = new byte[4 + tmp.araLimit.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x03;
                        Array.Copy(tmp.araLimit, 0, arayTmp, 4, tmp.araLimit.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowTemperatureSource) {
                    if (CsConst.isRestore || tmp.isSaveTemperatureSource) {
                        arayTmp = new byte[4 + tmp.arayTemperatureSource.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x04;
                        arayTmp[4] = tmp.arayTemperatureSource[tmp.arayTemperatureSource.Length - 1];
                        Array.Copy(tmp.arayTemperatureSource, 0, arayTmp, 5, tmp.arayTemperatureSource.Length - 1);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowCompensate) {
                    if (CsConst.isRestore || tmp.isSaveCompensate) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x05;
                        arayTmp[4] = tmp.bytCompensate;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowControlType) {
                    if (CsConst.isRestore || tmp.isSavebytControlType) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x06;
                        arayTmp[4] = tmp.bytControlType;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowbytCycle) {
                    if (CsConst.isRestore || tmp.isSavebytCycle) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x07;
                        arayTmp[4] = tmp.bytCycle;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // Two separate bytes go out, bytPMW1 then bytPMW2, not one combined number.
                if (tmp.isShowbytPMW) {
                    if (CsConst.isRestore || tmp.isSavebytPMW) {
                        arayTmp = new byte[6];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x08;
                        arayTmp[4] = tmp.bytPMW1;
                        arayTmp[5] = tmp.bytPMW2;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowbytSpeed) {
                    if (CsConst.isRestore || tmp.isSavebytSpeed) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x09;
                        arayTmp[4] = tmp.bytSpeed;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowPropetie) {
                    if (CsConst.isRestore || tmp.isSavepropetie) {
                        arayTmp = new byte[10];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x0A;
                        arayTmp[4] = tmp.myTargetChannelPropetie.Enable;
                        arayTmp[5] = tmp.myTargetChannelPropetie.SubnetID;
                        arayTmp[6] = tmp.myTargetChannelPropetie.DeviceID;
                        arayTmp[7] = tmp.myTargetChannelPropetie.LargeType;
                        arayTmp[8] = tmp.myTargetChannelPropetie.SmallType;
                        arayTmp[9] = tmp.myTargetChannelPropetie.Channel;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowFHMode) {
                    if (CsConst.isRestore || tmp.isSaveFHMode) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x0B;
                        arayTmp[4] = tmp.bytFHMode;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // arayTime goes out behind a fixed leading byte 2, so 4 time bytes make a 9-byte
                // packet. ReadInfo skips the byte at 0x1D when reading it back and takes the four
                // bytes after it.
                if (tmp.isShowArayTime) {
                    if (CsConst.isRestore || tmp.isSaveArayTime) {
                        arayTmp = new byte[4 + tmp.arayTime.Length + 1];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x0C;
                        arayTmp[4] = 0x02;
                        Array.Copy(tmp.arayTime, 0, arayTmp, 5, tmp.arayTime.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // Byte 4 holds the relay channel count, and each channel takes 5 bytes: enable,
                // subnet, device, channel, inversion. Two channels need 4 + 10 + 1 = 15 bytes.
                if (tmp.isShowRelayChannel) {
                    if (CsConst.isRestore || tmp.isSaveRelayChannel) {
                        arayTmp = new byte[4 + 5 * tmp.myRelayChannelPropertie.Count + 1];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x0D;
                        arayTmp[4] = (byte)tmp.myRelayChannelPropertie.Count;
                        for (int i = 0; i < tmp.myRelayChannelPropertie.Count; i++) {
                            // Flags become 1 when true; false leaves the byte at its initial 0.
                            // The (byte) casts keep only the low 8 bits of the IDs.
                            if (tmp.myRelayChannelPropertie[i].Enable) {
                                arayTmp[5 + i * 5] = 0x01;
                            }
                            arayTmp[6 + i * 5] = (byte)tmp.myRelayChannelPropertie[i].SubnetID;
                            arayTmp[7 + i * 5] = (byte)tmp.myRelayChannelPropertie[i].DeviceID;
                            arayTmp[8 + i * 5] = (byte)tmp.myRelayChannelPropertie[i].Channel;
                            if (tmp.myRelayChannelPropertie[i].Inversion) {
                                arayTmp[9 + i * 5] = 0x01;
                            }
                        }
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // arayModeTemperature is sent as it was read, at whatever length the device gave.
                if (tmp.isShowModeTemperature) {
                    if (CsConst.isRestore || tmp.isSaveModeTemprature) {
                        arayTmp = new byte[4 + tmp.arayModeTemperature.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x0F;
                        Array.Copy(tmp.arayModeTemperature, 0, arayTmp, 4, tmp.arayModeTemperature.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
            } else if (temp is CommonMusic) {
                // Music tags: 0 remark, 1 araySourceEnable, 2 araySourceChoose, 3 target channel.
                // Both arrays use the count-last layout, rotated into byte 4 on the way out.
                CommonMusic tmp = (CommonMusic)temp;
                if (tmp.ShowRemark) {
                    if (CsConst.isRestore || tmp.isSaveRemark) {
                        arayTmp = new byte[24];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x00;
                        Array.Copy(tmp.aryRemark, 0, arayTmp, 4, tmp.aryRemark.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShwoaraySourceEnable) {
                    if (CsConst.isRestore || tmp.isSavearaySourceEnable) {
                        arayTmp = new byte[4 + tmp.araySourceEnable.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x01;
                        arayTmp[4] = tmp.araySourceEnable[tmp.araySourceEnable.Length - 1];
                        Array.Copy(tmp.araySourceEnable, 0, arayTmp, 5, tmp.araySourceEnable.Length - 1);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowSourceChoose) {
                    if (CsConst.isRestore || tmp.isSaveSourceChoose) {
                        arayTmp = new byte[4 + tmp.araySourceChoose.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x02;
                        arayTmp[4] = tmp.araySourceChoose[tmp.araySourceChoose.Length - 1];
                        Array.Copy(tmp.araySourceChoose, 0, arayTmp, 5, tmp.araySourceChoose.Length - 1);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowPropetie) {
                    if (CsConst.isRestore || tmp.isSavepropetie) {
                        arayTmp = new byte[10];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x03;
                        arayTmp[4] = tmp.myTargetChannelPropetie.Enable;
                        arayTmp[5] = tmp.myTargetChannelPropetie.SubnetID;
                        arayTmp[6] = tmp.myTargetChannelPropetie.DeviceID;
                        arayTmp[7] = tmp.myTargetChannelPropetie.LargeType;
                        arayTmp[8] = tmp.myTargetChannelPropetie.SmallType;
                        arayTmp[9] = tmp.myTargetChannelPropetie.Channel;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
            } else if (temp is CommonFreshAir) {
                // Fresh-air tags: 1 mode, 2 fan, 3 temperature type, 4 limit, 5 compensate, 6
                // temperature source, 7 target channel, 8 arayDisplayEnable. The same number means
                // a different field here than in the AC branch.
                CommonFreshAir tmp = (CommonFreshAir)temp;
                if (tmp.ShowRemark) {
                    if (CsConst.isRestore || tmp.isSaveRemark) {
                        arayTmp = new byte[24];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x00;
                        Array.Copy(tmp.aryRemark, 0, arayTmp, 4, tmp.aryRemark.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowMode) {
                    if (CsConst.isRestore || tmp.isSaveMode) {
                        arayTmp = new byte[4 + tmp.arayMode.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x01;
                        arayTmp[4] = tmp.arayMode[tmp.arayMode.Length - 1];
                        Array.Copy(tmp.arayMode, 0, arayTmp, 5, tmp.arayMode.Length - 1);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowFan) {
                    if (CsConst.isRestore || tmp.isSaveFan) {
                        arayTmp = new byte[4 + tmp.arayFan.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x02;
                        arayTmp[4] = tmp.arayFan[tmp.arayFan.Length - 1];
                        Array.Copy(tmp.arayFan, 0, arayTmp, 5, tmp.arayFan.Length - 1);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowTemperatureType) {
                    if (CsConst.isRestore || tmp.isSaveTemperatureType) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x03;
                        arayTmp[4] = tmp.bytTemperatureType;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowLimit) {
                    if (CsConst.isRestore || tmp.isSaveLimit) {
                        arayTmp = new byte[4 + tmp.araLimit.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x04;
                        Array.Copy(tmp.araLimit, 0, arayTmp, 4, tmp.araLimit.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowCompensate) {
                    if (CsConst.isRestore || tmp.isSaveCompensate) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x05;
                        arayTmp[4] = tmp.bytCompensate;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowTemperatureSource) {
                    if (CsConst.isRestore || tmp.isSaveTemperatureSource) {
                        arayTmp = new byte[4 + tmp.arayTemperatureSource.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x06;
                        arayTmp[4] = tmp.arayTemperatureSource[tmp.arayTemperatureSource.Length - 1];
                        Array.Copy(tmp.arayTemperatureSource, 0, arayTmp, 5, tmp.arayTemperatureSource.Length - 1);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowPropetie) {
                    if (CsConst.isRestore || tmp.isSavepropetie) {
                        arayTmp = new byte[10];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x07;
                        arayTmp[4] = tmp.myTargetChannelPropetie.Enable;
                        arayTmp[5] = tmp.myTargetChannelPropetie.SubnetID;
                        arayTmp[6] = tmp.myTargetChannelPropetie.DeviceID;
                        arayTmp[7] = tmp.myTargetChannelPropetie.LargeType;
                        arayTmp[8] = tmp.myTargetChannelPropetie.SmallType;
                        arayTmp[9] = tmp.myTargetChannelPropetie.Channel;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // arayDisplayEnable also uses the count-last layout, and must hold at least one
                // byte.
                if (tmp.isShowDisplayEnable) {
                    if (CsConst.isRestore || tmp.isSaveDisplayEnable) {
                        arayTmp = new byte[4 + tmp.arayDisplayEnable.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x08;
                        arayTmp[4] = tmp.arayDisplayEnable[tmp.arayDisplayEnable.Length - 1];
                        Array.Copy(tmp.arayDisplayEnable, 0, arayTmp, 5, tmp.arayDisplayEnable.Length - 1);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
            } else if (temp is CommonBasicInfo) {
                // Basic info has no remark tag. Its tags start at 5 and skip 8 to 0x0D.
                CommonBasicInfo tmp = (CommonBasicInfo)temp;
                if (tmp.isShowBacklight) {
                    if (CsConst.isRestore || tmp.isSaveBacklight) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x05;
                        arayTmp[4] = tmp.bytBacklight;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowGlobalTemperatureType) {
                    if (CsConst.isRestore || tmp.isSaveGlobalTemperatureType) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x06;
                        arayTmp[4] = tmp.GlobalTemperatureType;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // The broadcast packet is 8 bytes, so arayTemperatureBroadcast may hold at most 4
                // bytes.
                if (tmp.isShowTemperatureBroadcast) {
                    if (CsConst.isRestore || tmp.isSaveTemperatureBroadcast) {
                        arayTmp = new byte[8];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x07;
                        Array.Copy(tmp.arayTemperatureBroadcast, 0, arayTmp, 4, tmp.arayTemperatureBroadcast.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // The shortcut and link-page arrays are copied whole after the header, at whatever
                // length ReadInfo got from the reply.
                if (tmp.isShowShortCut) {
                    if (CsConst.isRestore || tmp.isSaveShortCut) {
                        arayTmp = new byte[4 + tmp.arayShortCut.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x0E;
                        Array.Copy(tmp.arayShortCut, 0, arayTmp, 4, tmp.arayShortCut.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowLinkPage) {
                    if (CsConst.isRestore || tmp.isSaveLinkPage) {
                        arayTmp = new byte[4 + tmp.arayLinkPage.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x0F;
                        Array.Copy(tmp.arayLinkPage, 0, arayTmp, 4, tmp.arayLinkPage.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // StandbyTime and ScreenTime are two bytes, high first: 600 becomes 2 and 88.
                // Values of 65536 or more throw OverflowException.
                if (tmp.isShowStandbyTime) {
                    if (CsConst.isRestore || tmp.isSaveStandbyTime) {
                        arayTmp = new byte[6];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x10;
                        arayTmp[4] = Convert.ToByte(tmp.StandbyTime / 256);
                        arayTmp[5] = Convert.ToByte(tmp.StandbyTime % 256);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowScreenTime) {
                    if (CsConst.isRestore || tmp.isSaveScreenTime) {
                        arayTmp = new byte[6];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x11;
                        arayTmp[4] = Convert.ToByte(tmp.ScreenTime / 256);
                        arayTmp[5] = Convert.ToByte(tmp.ScreenTime % 256);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowUIStyle) {
                    if (CsConst.isRestore || tmp.isSaveUIStyle) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x12;
                        arayTmp[4] = tmp.UIStyle;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowLanguage) {
                    if (CsConst.isRestore || tmp.isSaveLanguage) {
                        arayTmp = new byte[5];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x13;
                        arayTmp[4] = tmp.Language;
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // arayPageEnable is sent as read, with no count byte added.
                if (tmp.isShowPageEnable) {
                    if (CsConst.isRestore || tmp.isSavePageEnable) {
                        arayTmp = new byte[4 + tmp.arayPageEnable.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x14;
                        Array.Copy(tmp.arayPageEnable, 0, arayTmp, 4, tmp.arayPageEnable.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // arayEnviroment uses the count-last layout; the bytes before the count are 2 per
                // item plus the bitmap bytes.
                if (tmp.isShowEnviroment) {
                    if (CsConst.isRestore || tmp.isSaveEnviroment) {
                        arayTmp = new byte[4 + tmp.arayEnviroment.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x15;
                        arayTmp[4] = tmp.arayEnviroment[tmp.arayEnviroment.Length - 1];
                        Array.Copy(tmp.arayEnviroment, 0, arayTmp, 5, tmp.arayEnviroment.Length - 1);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                if (tmp.isShowDateAndTime) {
                    if (CsConst.isRestore || tmp.isSaveDateAndTime) {
                        arayTmp = new byte[4 + tmp.arayDateAndTime.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x16;
                        Array.Copy(tmp.arayDateAndTime, 0, arayTmp, 4, tmp.arayDateAndTime.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // Before copying, fixed values are written into positions 0, 1, 3, 6 and 7 of the
                // stored array itself. The object therefore keeps them after the call, and the
                // array must be at least 8 bytes long.
                if (tmp.isShowAnalogBroadcastInfo) {
                    if (CsConst.isRestore || tmp.isSaveAnalogBroadcastInfo) {
                        arayTmp = new byte[4 + tmp.arayAnalogBroadcastInfo.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x17;
                        tmp.arayAnalogBroadcastInfo[0] = 0x02;
                        tmp.arayAnalogBroadcastInfo[1] = 0x00;
                        tmp.arayAnalogBroadcastInfo[3] = 0x02;
                        tmp.arayAnalogBroadcastInfo[6] = 0x01;
                        tmp.arayAnalogBroadcastInfo[7] = 0x24;
                        Array.Copy(tmp.arayAnalogBroadcastInfo, 0, arayTmp, 4, tmp.arayAnalogBroadcastInfo.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
                // araySleepMode is copied whole; ReadInfo stores 5 bytes.
                if (tmp.isShowSleepMode) {
                    if (CsConst.isRestore || tmp.isSaveSleepMode) {
                        arayTmp = new byte[4 + tmp.araySleepMode.Length];
                        arayTmp[0] = temp.bytLargeType;
                        arayTmp[1] = temp.byteSmalType;
                        arayTmp[2] = temp.ID;
                        arayTmp[3] = 0x18;
                        Array.Copy(tmp.araySleepMode, 0, arayTmp, 4, tmp.araySleepMode.Length);
                        if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                            return false;
                        }
                    }
                }
            } else if (temp is CommonRS232) {
                // RS232 fields are written without checking any Show flag; only restore mode or
                // the field's own save flag decides.
                CommonRS232 tmp = (CommonRS232)temp;
                // aryRemark must be non-null and at most 20 bytes to fit the 24-byte packet.
                if (CsConst.isRestore || tmp.isSaveRemark) {
                    arayTmp = new byte[24];
                    arayTmp[0] = temp.bytLargeType;
                    arayTmp[1] = temp.byteSmalType;
                    arayTmp[2] = temp.ID;
                    arayTmp[3] = 0x00;
                    Array.Copy(tmp.aryRemark, 0, arayTmp, 4, tmp.aryRemark.Length);
                    if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                // A Baudrate of 9600 goes out as 37 and 128. The (byte) casts keep the low 8 bits
                // instead of throwing, so values above 65535 lose their top bits.
                if (CsConst.isRestore || tmp.isSaveRs232mode) {
                    arayTmp = new byte[6];
                    arayTmp[0] = temp.bytLargeType;
                    arayTmp[1] = temp.byteSmalType;
                    arayTmp[2] = temp.ID;
                    arayTmp[3] = 0x01;
                    arayTmp[4] = (byte)(tmp.Rs232mode.Baudrate / 256);
                    arayTmp[5] = (byte)(tmp.Rs232mode.Baudrate % 256);
                    if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                // The address is held as hex strings, and TheThirdPartAddress needs at least four
                // entries.
                if (CsConst.isRestore || tmp.isSavedTheThirdPartAddress) {
                    arayTmp = new byte[10];
                    arayTmp[0] = temp.bytLargeType;
                    arayTmp[1] = temp.byteSmalType;
                    arayTmp[2] = temp.ID;
                    arayTmp[3] = 0x02;
                    arayTmp[4] = tmp.theThirdPartAddress.Type;
                    arayTmp[5] = tmp.theThirdPartAddress.Length;
                    // Each string is parsed in base 16 and then converted to a byte, so "1A" sends
                    // 26. A string that is not hex throws FormatException, and one above FF makes
                    // Convert.ToByte throw OverflowException.
                    arayTmp[6] = Convert.ToByte(Convert.ToInt16(tmp.theThirdPartAddress.TheThirdPartAddress[0], 16));
                    arayTmp[7] = Convert.ToByte(Convert.ToInt16(tmp.theThirdPartAddress.TheThirdPartAddress[1], 16));
                    arayTmp[8] = Convert.ToByte(Convert.ToInt16(tmp.theThirdPartAddress.TheThirdPartAddress[2], 16));
                    arayTmp[9] = Convert.ToByte(Convert.ToInt16(tmp.theThirdPartAddress.TheThirdPartAddress[3], 16));
                    if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                // Level output puts LevelCount in byte 4 and the levels from byte 5. LevelOutput
                // must not be longer than LevelCount.
                if (CsConst.isRestore || tmp.isSaveLevelOutput) {
                    arayTmp = new byte[5 + tmp.LevelCount];
                    arayTmp[0] = temp.bytLargeType;
                    arayTmp[1] = temp.byteSmalType;
                    arayTmp[2] = temp.ID;
                    arayTmp[3] = 0x03;
                    arayTmp[4] = tmp.LevelCount;
                    Array.Copy(tmp.LevelOutput, 0, arayTmp, 5, tmp.LevelOutput.Length);
                    if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                // The RS232 target channel uses tag 4 with the same 6-byte body as the other
                // categories.
                if (CsConst.isRestore || tmp.isSaveChannelPropetie) {
                    arayTmp = new byte[10];
                    arayTmp[0] = temp.bytLargeType;
                    arayTmp[1] = temp.byteSmalType;
                    arayTmp[2] = temp.ID;
                    arayTmp[3] = 0x04;
                    arayTmp[4] = tmp.myTargetChannelPropetie.Enable;
                    arayTmp[5] = tmp.myTargetChannelPropetie.SubnetID;
                    arayTmp[6] = tmp.myTargetChannelPropetie.DeviceID;
                    arayTmp[7] = tmp.myTargetChannelPropetie.LargeType;
                    arayTmp[8] = tmp.myTargetChannelPropetie.SmallType;
                    arayTmp[9] = tmp.myTargetChannelPropetie.Channel;
                    if (!SaveInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
            }
            // Also reached for a type with no branch, which writes nothing and reports success.
            return true;
        }
        /// <summary>
        /// Fetches the enable bitmap for one category (request 0x2F06 with large and small type)
        /// and brings the matching list in line with it. New channels have their supported tags
        /// read, and kept channels have their values read. Each category follows its own rule, set
        /// out below. Any exception thrown inside is written to the debug output and turned into
        /// false; a failed request also returns false.
        /// </summary>
        public bool readChannelEnable(byte bytLarge, byte bytSamll, byte bytSubID, byte bytDevID, byte num1, byte num2, int DeviceType) {
            byte[] tmpInt;
            byte tmpByte;
            try {
                if (CsConst.mySends.AddBufToSndList(new byte[] { bytLarge, bytSamll }, 0x2F06, bytSubID, bytDevID, false, true, true, false,
                    DevicestrIP)) {
                    // The bitmap size is count / 8 + 1 bytes from offset 28, with the count taken
                    // from 0x1B; a count of 8 copies 2 bytes.
                    tmpInt = new byte[CsConst.myReceiveTmp.myRevBuf[0x1B] / 8 + 1];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, tmpInt, 0, tmpInt.Length);
                    // Lights: an existing channel whose bit is now 0 is removed, and one whose bit
                    // is 1 has its values re-read. A new channel is added only when its bit is 1;
                    // it first learns its supported tags from readChannelPropertie. Existing
                    // channels keep their earlier Show flags.
                    if (bytLarge == 1) {
                        if (bytSamll == 12) {
                            for (byte i = 1; i <= LightButtonCount; i++) {
                                tmpByte = tmpInt[(i - 1) / 8];
                                // Lookups match on large type, small type and ID together, so
                                // entries of other types in the same list are never touched.
                                if (myCommonLight.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0) {
                                    if (RENVETOSysPF.GetBit(tmpByte, (i - 1) % 8) == 0) {
                                        // Removing the entry drops its settings, so a save
                                        // afterwards no longer writes that channel.
                                        myCommonLight.Remove(myCommonLight.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault());
                                    } else {
                                        if (!readChannelPropetieValue(myCommonLight.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault(), bytSubID, bytDevID, DeviceType)) {
                                            return false;
                                        }
                                    }
                                } else {
                                    if (RENVETOSysPF.GetBit(tmpByte, (i - 1) % 8) == 1) {
                                        CommonLight tmpCommonPropetie = new CommonLight();
                                        tmpCommonPropetie.DeviceType = DeviceType;
                                        tmpCommonPropetie.ID = i;
                                        tmpCommonPropetie.bytLargeType = bytLarge;
                                        tmpCommonPropetie.byteSmalType = bytSamll;
                                        myCommonLight.Add(tmpCommonPropetie);
                                        // The new channel is added to the list before its reads,
                                        // so a failed read leaves it in the list with the flags
                                        // and values gathered so far.
                                        if (!readChannelPropertie(tmpCommonPropetie, bytSubID, bytDevID)) {
                                            return false;
                                        }
                                        if (!readChannelPropetieValue(tmpCommonPropetie, bytSubID, bytDevID, DeviceType)) {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                        // Only the light and RS232 branches pause at the end; the other categories
                        // return straight to the caller.
                        HDLUDP.TimeBetwnNext(10, false);
                    } else if (bytLarge == 2) {
                        // Curtains follow the light rule exactly: drop on bit 0, refresh on bit 1,
                        // and create on a new bit 1.
                        if (bytSamll == 3) {
                            for (byte i = 1; i <= CurtainButtonCount; i++) {
                                tmpByte = tmpInt[(i - 1) / 8];
                                if (myCommonCurtain.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0) {
                                    if (RENVETOSysPF.GetBit(tmpByte, (i - 1) % 8) == 0) {
                                        myCommonCurtain.Remove(myCommonCurtain.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault());
                                    } else {
                                        if (!readChannelPropetieValue(myCommonCurtain.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault(), bytSubID, bytDevID, DeviceType)) {
                                            return false;
                                        }
                                    }
                                } else {
                                    if (RENVETOSysPF.GetBit(tmpByte, (i - 1) % 8) == 1) {
                                        CommonCurtain tmpCommonPropetie = new CommonCurtain();
                                        tmpCommonPropetie.DeviceType = DeviceType;
                                        tmpCommonPropetie.ID = i;
                                        tmpCommonPropetie.bytLargeType = bytLarge;
                                        tmpCommonPropetie.byteSmalType = bytSamll;
                                        myCommonCurtain.Add(tmpCommonPropetie);
                                        if (!readChannelPropertie(tmpCommonPropetie, bytSubID, bytDevID)) {
                                            return false;
                                        }
                                        if (!readChannelPropetieValue(tmpCommonPropetie, bytSubID, bytDevID, DeviceType)) {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    } else if (bytLarge == 4) {
                        // Buttons: the list is rebuilt from scratch, so previous button objects
                        // and their Targets are discarded.
                        if (bytSamll == 1) {
                            myCommonButton = new List<CommonButton>();
                            for (byte i = 1; i <= ButtonCount; i++) {
                                tmpByte = tmpInt[(i - 1) / 8];
                                CommonButton tmpCommonPropetie = new CommonButton();
                                tmpCommonPropetie.aryRemark = new byte[20];
                                // Every ID from 1 to ButtonCount gets an entry, with blEnable
                                // taken from its bit.
                                tmpCommonPropetie.blEnable = RENVETOSysPF.GetBit(tmpByte, (i - 1) % 8) == 1;
                                tmpCommonPropetie.DeviceType = DeviceType;
                                tmpCommonPropetie.ID = i;
                                tmpCommonPropetie.bytLargeType = bytLarge;
                                tmpCommonPropetie.byteSmalType = bytSamll;
                                myCommonButton.Add(tmpCommonPropetie);
                                // Every button reads its supported tags, enabled or not, but only
                                // enabled buttons read values.
                                if (!readChannelPropertie(tmpCommonPropetie, bytSubID, bytDevID)) {
                                    return false;
                                }
                                if (tmpCommonPropetie.blEnable) {
                                    if (!readChannelPropetieValue(tmpCommonPropetie, bytSubID, bytDevID, DeviceType)) {
                                        return false;
                                    }
                                }
                            }
                        }
                    } else if (bytLarge == 5) {
                        // Sensors ignore the bitmap: the list is rebuilt, and every ID up to
                        // SensorMotionCount is added and read in full.
                        if (bytSamll == 1) {
                            myCommonSensor = new List<CommonSensor>();
                            for (byte i = 1; i <= SensorMotionCount; i++) {
                                CommonSensor tmpCommonPropetie = new CommonSensor();
                                tmpCommonPropetie.DeviceType = DeviceType;
                                tmpCommonPropetie.ID = i;
                                tmpCommonPropetie.bytLargeType = bytLarge;
                                tmpCommonPropetie.byteSmalType = bytSamll;
                                myCommonSensor.Add(tmpCommonPropetie);
                                if (!readChannelPropertie(tmpCommonPropetie, bytSubID, bytDevID)) {
                                    return false;
                                }
                                if (!readChannelPropetieValue(tmpCommonPropetie, bytSubID, bytDevID, DeviceType)) {
                                    return false;
                                }
                            }
                        }
                    } else if (bytLarge == 7) {
                        // AC, heat, music and fresh air ignore the bitmap. Outside backup mode
                        // they skip every ID except num1; in backup mode all IDs are read.
                        if (bytSamll == 0) {
                            for (byte i = 1; i <= ACHVACCount; i++) {
                                if (CsConst.isBackUp || i == num1) {
                                    // An existing entry only has its values re-read; a missing one
                                    // is created, added and then read in full. With num1 = 0
                                    // outside backup, nothing is read.
                                    if (myCommonAC.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0) {
                                        if (!readChannelPropetieValue(myCommonAC.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault(), bytSubID, bytDevID, DeviceType)) {
                                            return false;
                                        }
                                    } else {
                                        CommonAC tmpCommonPropetie = new CommonAC();
                                        tmpCommonPropetie.DeviceType = DeviceType;
                                        tmpCommonPropetie.ID = i;
                                        tmpCommonPropetie.bytLargeType = bytLarge;
                                        tmpCommonPropetie.byteSmalType = bytSamll;
                                        myCommonAC.Add(tmpCommonPropetie);
                                        if (!readChannelPropertie(tmpCommonPropetie, bytSubID, bytDevID)) {
                                            return false;
                                        }
                                        if (!readChannelPropetieValue(tmpCommonPropetie, bytSubID, bytDevID, DeviceType)) {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    } else if (bytLarge == 8) {
                        // Heat channels follow the AC rule: only num1 unless in backup, reuse when
                        // present, create otherwise.
                        if (bytSamll == 2) {
                            for (byte i = 1; i <= FHPanleCount; i++) {
                                if (CsConst.isBackUp || i == num1) {
                                    if (myCommonHeat.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0) {
                                        if (!readChannelPropetieValue(myCommonHeat.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault(), bytSubID, bytDevID, DeviceType)) {
                                            return false;
                                        }
                                    } else {
                                        CommonHeat tmpCommonPropetie = new CommonHeat();
                                        tmpCommonPropetie.DeviceType = DeviceType;
                                        tmpCommonPropetie.ID = i;
                                        tmpCommonPropetie.bytLargeType = bytLarge;
                                        tmpCommonPropetie.byteSmalType = bytSamll;
                                        myCommonHeat.Add(tmpCommonPropetie);
                                        if (!readChannelPropertie(tmpCommonPropetie, bytSubID, bytDevID)) {
                                            return false;
                                        }
                                        if (!readChannelPropetieValue(tmpCommonPropetie, bytSubID, bytDevID, DeviceType)) {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    } else if (bytLarge == 9) {
                        // Music channels follow the same num1 rule as the AC.
                        if (bytSamll == 1) {
                            for (byte i = 1; i <= MusicThirdCount; i++) {
                                if (CsConst.isBackUp || i == num1) {
                                    if (myCommonMusic.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0) {
                                        if (!readChannelPropetieValue(myCommonMusic.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault(), bytSubID, bytDevID, DeviceType)) {
                                            return false;
                                        }
                                    } else {
                                        CommonMusic tmpCommonPropetie = new CommonMusic();
                                        tmpCommonPropetie.DeviceType = DeviceType;
                                        tmpCommonPropetie.ID = i;
                                        tmpCommonPropetie.bytLargeType = bytLarge;
                                        tmpCommonPropetie.byteSmalType = bytSamll;
                                        myCommonMusic.Add(tmpCommonPropetie);
                                        if (!readChannelPropertie(tmpCommonPropetie, bytSubID, bytDevID)) {
                                            return false;
                                        }
                                        if (!readChannelPropetieValue(tmpCommonPropetie, bytSubID, bytDevID, DeviceType)) {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    } else if (bytLarge == 19) {
                        // Fresh-air channels follow the same num1 rule as the AC.
                        if (bytSamll == 0) {
                            for (byte i = 1; i <= FreshAirSysCount; i++) {
                                if (CsConst.isBackUp || i == num1) {
                                    if (myCommonFreshAir.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0) {
                                        if (!readChannelPropetieValue(myCommonFreshAir.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault(), bytSubID, bytDevID, DeviceType)) {
                                            return false;
                                        }
                                    } else {
                                        CommonFreshAir tmpCommonPropetie = new CommonFreshAir();
                                        tmpCommonPropetie.DeviceType = DeviceType;
                                        tmpCommonPropetie.ID = i;
                                        tmpCommonPropetie.bytLargeType = bytLarge;
                                        tmpCommonPropetie.byteSmalType = bytSamll;
                                        myCommonFreshAir.Add(tmpCommonPropetie);
                                        if (!readChannelPropertie(tmpCommonPropetie, bytSubID, bytDevID)) {
                                            return false;
                                        }
                                        if (!readChannelPropetieValue(tmpCommonPropetie, bytSubID, bytDevID, DeviceType)) {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                    } else if (bytLarge == 0) {
                        // Basic info is always replaced by a fresh object with ID 1 before
                        // reading, so nothing set on the earlier object carries over.
                        if (bytSamll == 0) {
                            myCommonBasicInfo = new CommonBasicInfo();
                            myCommonBasicInfo.DeviceType = DeviceType;
                            myCommonBasicInfo.ID = 1;
                            myCommonBasicInfo.bytLargeType = bytLarge;
                            myCommonBasicInfo.byteSmalType = bytSamll;
                            if (!readChannelPropertie(myCommonBasicInfo, bytSubID, bytDevID)) {
                                return false;
                            }
                            if (!readChannelPropetieValue(myCommonBasicInfo, bytSubID, bytDevID, DeviceType)) {
                                return false;
                            }
                        }
                    } else if (bytLarge == 20) {
                        // RS232: an existing entry is re-read in full, tags first and then values,
                        // unlike lights, which only re-read values.
                        if (bytSamll == 1) {
                            for (byte i = 1; i <= RS232TheThirdPartCount; i++) {
                                CommonRS232 tmpCommonPropetie;
                                tmpByte = tmpInt[(i - 1) / 8];
                                if (myCommonRS232.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).Count() > 0) {
                                    tmpCommonPropetie = myCommonRS232.Where(P => P.bytLargeType == bytLarge && P.byteSmalType == bytSamll && P.ID == i).FirstOrDefault();
                                    if (!readChannelPropertie(tmpCommonPropetie, bytSubID, bytDevID)) {
                                        return false;
                                    }
                                    if (!readChannelPropetieValue(tmpCommonPropetie, bytSubID, bytDevID, DeviceType)) {
                                        return false;
                                    }
                                } else {
                                    // A missing entry is always created. With the bit set it is
                                    // read straight away.
                                    if (RENVETOSysPF.GetBit(tmpByte, (i - 1) % 8) == 1) {
                                        tmpCommonPropetie = new CommonRS232();
                                        tmpCommonPropetie.ID = i;
                                        tmpCommonPropetie.bytLargeType = bytLarge;
                                        tmpCommonPropetie.byteSmalType = bytSamll;
                                        myCommonRS232.Add(tmpCommonPropetie);
                                        if (!readChannelPropertie(tmpCommonPropetie, bytSubID, bytDevID)) {
                                            return false;
                                        }
                                        if (!readChannelPropetieValue(tmpCommonPropetie, bytSubID, bytDevID, DeviceType)) {
                                            return false;
                                        }
                                    } else {
                                        // With the bit clear, the new entry still gets added and
                                        // read, first receiving an empty 20-byte remark and a
                                        // 4-slot address array. saveChannelPropertieValue later
                                        // copies both without checking Show flags.
                                        // theThirdPartAddress is used directly, so a new
                                        // CommonRS232 must already hold one.
                                        tmpCommonPropetie = new CommonRS232();
                                        tmpCommonPropetie.ID = i;
                                        tmpCommonPropetie.bytLargeType = bytLarge;
                                        tmpCommonPropetie.byteSmalType = bytSamll;
                                        tmpCommonPropetie.aryRemark = new byte[20];
                                        tmpCommonPropetie.theThirdPartAddress.TheThirdPartAddress = new string[4];
                                        myCommonRS232.Add(tmpCommonPropetie);
                                        if (!readChannelPropertie(tmpCommonPropetie, bytSubID, bytDevID)) {
                                            return false;
                                        }
                                        if (!readChannelPropetieValue(tmpCommonPropetie, bytSubID, bytDevID, DeviceType)) {
                                            return false;
                                        }
                                    }
                                }
                            }
                        }
                        HDLUDP.TimeBetwnNext(10, false);
                    }
                } else {
                    return false;
                }
            } catch (Exception ex) {
                // The exception text goes only to the debug output; callers see just false.
                System.Diagnostics.Debug.WriteLine(ex.ToString());
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads every property the channel is known to support, one ReadInfo call per Show flag
        /// that is set. A single 4-byte request is reused: large type, small type, ID, and a tag in
        /// byte 3 that changes per property. The first failed read returns false, so later
        /// properties keep their old values.
        /// </summary>
        public bool readChannelPropetieValue(CommonPropetie temp, byte bytSubID, byte bytDevID, int DeviceType) {
            byte[] arayTmp = new byte[4];
            arayTmp[0] = temp.bytLargeType;
            arayTmp[1] = temp.byteSmalType;
            arayTmp[2] = temp.ID;
            if (temp is CommonLight) {
                CommonLight tmp = (CommonLight)temp;
                if (tmp.ShowRemark) {
                    // ReadInfo does not keep the array, so overwriting byte 3 before the next call
                    // is enough.
                    arayTmp[3] = 0x00;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.ShowLoadMinLimit) {
                    arayTmp[3] = 0x01;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.ShowLoadMaxLimit) {
                    arayTmp[3] = 0x02;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.ShowMaxLevel) {
                    arayTmp[3] = 0x03;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.ShowCurve) {
                    arayTmp[3] = 0x04;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.ShowSwitchDelay) {
                    arayTmp[3] = 0x05;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.ShowProtectDelay) {
                    arayTmp[3] = 0x06;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.ShowPower) {
                    arayTmp[3] = 0x07;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.ShowTargetChannelPropetie) {
                    arayTmp[3] = 0x08;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                // Tag 9 (arayTemperature) is read for lights but has no write in
                // saveChannelPropertieValue.
                if (tmp.ShowTemperature) {
                    arayTmp[3] = 0x09;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowIconType) {
                    arayTmp[3] = 0x0A;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
            } else if (temp is CommonCurtain) {
                CommonCurtain tmp = (CommonCurtain)temp;
                if (tmp.ShowRemark) {
                    arayTmp[3] = 0x00;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowRunTime) {
                    arayTmp[3] = 0x01;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                // For curtains, tag 3 is requested before tag 2; the order of checks here sets the
                // order of requests.
                if (tmp.isShowJobTime) {
                    arayTmp[3] = 0x03;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowMotor) {
                    arayTmp[3] = 0x02;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.ShowTargetChannelPropetie) {
                    arayTmp[3] = 0x04;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowIconType) {
                    arayTmp[3] = 0x05;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
            } else if (temp is CommonButton) {
                CommonButton tmp = (CommonButton)temp;
                if (tmp.ShowRemark) {
                    arayTmp[3] = 0x00;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowMode) {
                    arayTmp[3] = 0x01;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowEnableDimmer) {
                    arayTmp[3] = 0x02;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowSaveDimmer) {
                    arayTmp[3] = 0x03;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowStateLight) {
                    arayTmp[3] = 0x04;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowStateLightColor) {
                    arayTmp[3] = 0x05;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowIcon) {
                    arayTmp[3] = 0x08;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
            } else if (temp is CommonSensor) {
                CommonSensor tmp = (CommonSensor)temp;
                if (tmp.ShowRemark) {
                    arayTmp[3] = 0x00;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowEnable) {
                    arayTmp[3] = 0x01;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShwoSensitivity) {
                    arayTmp[3] = 0x02;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
            } else if (temp is CommonAC) {
                CommonAC tmp = (CommonAC)temp;
                if (tmp.ShowRemark) {
                    arayTmp[3] = 0x00;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowMode) {
                    arayTmp[3] = 0x01;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowTemperatureType) {
                    arayTmp[3] = 0x02;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowLimit) {
                    arayTmp[3] = 0x03;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowTemperatureSource) {
                    arayTmp[3] = 0x04;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowCompensate) {
                    arayTmp[3] = 0x05;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowFan) {
                    arayTmp[3] = 0x06;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShwoSwingingWind) {
                    arayTmp[3] = 0x07;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowOperationType) {
                    arayTmp[3] = 0x08;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowEnenergy) {
                    arayTmp[3] = 0x09;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowPropetie) {
                    arayTmp[3] = 0x0A;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowTemperature) {
                    arayTmp[3] = 0x0B;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
            } else if (temp is CommonHeat) {
                CommonHeat tmp = (CommonHeat)temp;
                if (tmp.ShowRemark) {
                    arayTmp[3] = 0x00;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowMode) {
                    arayTmp[3] = 0x01;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowTemperatureType) {
                    arayTmp[3] = 0x02;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowLimit) {
                    arayTmp[3] = 0x03;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowTemperatureSource) {
                    arayTmp[3] = 0x04;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowCompensate) {
                    arayTmp[3] = 0x05;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowControlType) {
                    arayTmp[3] = 0x06;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowbytCycle) {
                    arayTmp[3] = 0x07;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowbytPMW) {
                    arayTmp[3] = 0x08;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowbytSpeed) {
                    arayTmp[3] = 0x09;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowPropetie) {
                    arayTmp[3] = 0x0A;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowFHMode) {
                    arayTmp[3] = 0x0B;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowArayTime) {
                    arayTmp[3] = 0x0C;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowRelayChannel) {
                    arayTmp[3] = 0x0D;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                // Heat reads bytShowTemperature under tag 0x0E, where the AC uses 0x0B.
                if (tmp.isShowTemperature) {
                    arayTmp[3] = 0x0E;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowModeTemperature) {
                    arayTmp[3] = 0x0F;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
            } else if (temp is CommonMusic) {
                CommonMusic tmp = (CommonMusic)temp;
                if (tmp.ShowRemark) {
                    arayTmp[3] = 0x00;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShwoaraySourceEnable) {
                    arayTmp[3] = 0x01;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowSourceChoose) {
                    arayTmp[3] = 0x02;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowPropetie) {
                    arayTmp[3] = 0x03;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
            } else if (temp is CommonFreshAir) {
                CommonFreshAir tmp = (CommonFreshAir)temp;
                if (tmp.ShowRemark) {
                    arayTmp[3] = 0x00;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowMode) {
                    arayTmp[3] = 0x01;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowFan) {
                    arayTmp[3] = 0x02;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowTemperatureType) {
                    arayTmp[3] = 0x03;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowLimit) {
                    arayTmp[3] = 0x04;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowCompensate) {
                    arayTmp[3] = 0x05;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowTemperatureSource) {
                    arayTmp[3] = 0x06;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowPropetie) {
                    arayTmp[3] = 0x07;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowDisplayEnable) {
                    arayTmp[3] = 0x08;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
            } else if (temp is CommonBasicInfo) {
                CommonBasicInfo tmp = (CommonBasicInfo)temp;
                // Basic-info reads start at tag 5; there is no remark request for it.
                if (tmp.isShowBacklight) {
                    arayTmp[3] = 0x05;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowGlobalTemperatureType) {
                    arayTmp[3] = 0x06;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowTemperatureBroadcast) {
                    arayTmp[3] = 0x07;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowShortCut) {
                    arayTmp[3] = 0x0E;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowLinkPage) {
                    arayTmp[3] = 0x0F;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowStandbyTime) {
                    arayTmp[3] = 0x10;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowScreenTime) {
                    arayTmp[3] = 0x11;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowUIStyle) {
                    arayTmp[3] = 0x12;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowLanguage) {
                    arayTmp[3] = 0x13;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowPageEnable) {
                    arayTmp[3] = 0x14;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowEnviroment) {
                    arayTmp[3] = 0x15;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowDateAndTime) {
                    arayTmp[3] = 0x16;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowAnalogBroadcastInfo) {
                    arayTmp[3] = 0x17;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.isShowSleepMode) {
                    arayTmp[3] = 0x18;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
            } else if (temp is CommonRS232) {
                CommonRS232 tmp = (CommonRS232)temp;
                if (tmp.ShowRemark) {
                    arayTmp[3] = 0x00;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                // RS232 checks the Show flags on reading, although the save side does not.
                if (tmp.ShowRs232mode) {
                    arayTmp[3] = 0x01;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.showTheThirdPartAddress) {
                    arayTmp[3] = 0x02;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
                if (tmp.showLevelOutput) {
                    arayTmp[3] = 0x03;
                    if (!ReadInfo(temp, arayTmp, bytSubID, bytDevID)) {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Asks the device which property tags a channel supports, using request 0x2F00 with large
        /// type, small type and ID. The reply byte at 0x1C is the tag count, and the tags follow
        /// from 0x1D; each known tag sets its Show flag. Flags are only ever set, never cleared, so
        /// a tag the device stops listing stays marked from an earlier call. Unknown tags are
        /// ignored.
        /// </summary>
        public bool readChannelPropertie(CommonPropetie temp, byte bytSubID, byte bytDevID) {
            // Three check parameters mirror the request bytes and are lowered on both paths.
            CsConst.IsCheckParam3 = true;
            CsConst.bytParam1 = temp.bytLargeType;
            CsConst.bytParam2 = temp.byteSmalType;
            CsConst.bytParam3 = temp.ID;
            if (CsConst.mySends.AddBufToSndList(new byte[] { temp.bytLargeType, temp.byteSmalType, temp.ID }, 0x2F00, bytSubID, bytDevID, false, true, true, false,
                DevicestrIP)) {
                // For example, the bytes 3, 0, 1, 5 from 0x1C give a light ShowRemark,
                // ShowLoadMinLimit and ShowSwitchDelay.
                byte tmp0x1C = CsConst.myReceiveTmp.myRevBuf[0x1C];
                if (temp is CommonLight) {
                    CommonLight tmpCommonPropetie = (CommonLight)temp;
                    for (int i = 1; i <= tmp0x1C; i++) {
                        if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x00) {
                            tmpCommonPropetie.ShowRemark = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x01) {
                            tmpCommonPropetie.ShowLoadMinLimit = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x02) {
                            tmpCommonPropetie.ShowLoadMaxLimit = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x03) {
                            tmpCommonPropetie.ShowMaxLevel = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x04) {
                            tmpCommonPropetie.ShowCurve = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x05) {
                            tmpCommonPropetie.ShowSwitchDelay = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x06) {
                            tmpCommonPropetie.ShowProtectDelay = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x07) {
                            tmpCommonPropetie.ShowPower = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x08) {
                            tmpCommonPropetie.ShowTargetChannelPropetie = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x09) {
                            tmpCommonPropetie.ShowTemperature = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x0A) {
                            tmpCommonPropetie.isShowIconType = true;
                        }
                    }
                } else if (temp is CommonCurtain) {
                    CommonCurtain tmpCommonPropetie = (CommonCurtain)temp;
                    for (int i = 1; i <= tmp0x1C; i++) {
                        if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x00) {
                            tmpCommonPropetie.ShowRemark = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x01) {
                            tmpCommonPropetie.isShowRunTime = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x02) {
                            tmpCommonPropetie.isShowMotor = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x03) {
                            // Curtain tags 4 and 5 are tested in reverse order, which makes no
                            // difference because each tag matches only one branch.
                            tmpCommonPropetie.isShowJobTime = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x05) {
                            tmpCommonPropetie.isShowIconType = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x04) {
                            tmpCommonPropetie.ShowTargetChannelPropetie = true;
                        }
                    }
                } else if (temp is CommonButton) {
                    CommonButton tmpCommonPropetie = (CommonButton)temp;
                    for (int i = 1; i <= tmp0x1C; i++) {
                        if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x00) {
                            tmpCommonPropetie.ShowRemark = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x01) {
                            tmpCommonPropetie.isShowMode = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x02) {
                            tmpCommonPropetie.isShowEnableDimmer = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x03) {
                            tmpCommonPropetie.isShowSaveDimmer = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x04) {
                            tmpCommonPropetie.isShowStateLight = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x05) {
                            tmpCommonPropetie.isShowStateLightColor = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x08) {
                            tmpCommonPropetie.isShowIcon = true;
                        }
                    }
                } else if (temp is CommonSensor) {
                    CommonSensor tmpCommonPropetie = (CommonSensor)temp;
                    for (int i = 1; i <= tmp0x1C; i++) {
                        if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x00) {
                            tmpCommonPropetie.ShowRemark = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x01) {
                            tmpCommonPropetie.isShowEnable = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x02) {
                            tmpCommonPropetie.isShwoSensitivity = true;
                        }
                    }
                } else if (temp is CommonAC) {
                    CommonAC tmpCommonPropetie = (CommonAC)temp;
                    for (int i = 1; i <= tmp0x1C; i++) {
                        if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x00) {
                            tmpCommonPropetie.ShowRemark = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x01) {
                            tmpCommonPropetie.isShowMode = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x02) {
                            tmpCommonPropetie.isShowTemperatureType = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x03) {
                            tmpCommonPropetie.isShowLimit = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x04) {
                            tmpCommonPropetie.isShowTemperatureSource = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x05) {
                            tmpCommonPropetie.isShowCompensate = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x06) {
                            tmpCommonPropetie.isShowFan = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x07) {
                            tmpCommonPropetie.isShwoSwingingWind = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x08) {
                            tmpCommonPropetie.isShowOperationType = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x09) {
                            tmpCommonPropetie.isShowEnenergy = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x0A) {
                            tmpCommonPropetie.isShowPropetie = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x0B) {
                            tmpCommonPropetie.isShowTemperature = true;
                        }
                    }
                } else if (temp is CommonHeat) {
                    CommonHeat tmpCommonPropetie = (CommonHeat)temp;
                    for (int i = 1; i <= tmp0x1C; i++) {
                        if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x00) {
                            tmpCommonPropetie.ShowRemark = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x01) {
                            tmpCommonPropetie.isShowMode = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x02) {
                            tmpCommonPropetie.isShowTemperatureType = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x03) {
                            tmpCommonPropetie.isShowLimit = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x04) {
                            tmpCommonPropetie.isShowTemperatureSource = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x05) {
                            tmpCommonPropetie.isShowCompensate = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x06) {
                            tmpCommonPropetie.isShowControlType = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x07) {
                            tmpCommonPropetie.isShowbytCycle = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x08) {
                            tmpCommonPropetie.isShowbytPMW = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x09) {
                            tmpCommonPropetie.isShowbytSpeed = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x0A) {
                            tmpCommonPropetie.isShowPropetie = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x0B) {
                            tmpCommonPropetie.isShowFHMode = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x0C) {
                            tmpCommonPropetie.isShowArayTime = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x0D) {
                            tmpCommonPropetie.isShowRelayChannel = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x0E) {
                            tmpCommonPropetie.isShowTemperature = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x0F) {
                            tmpCommonPropetie.isShowModeTemperature = true;
                        }
                    }
                } else if (temp is CommonMusic) {
                    CommonMusic tmpCommonPropetie = (CommonMusic)temp;
                    for (int i = 1; i <= tmp0x1C; i++) {
                        if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x00) {
                            tmpCommonPropetie.ShowRemark = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x01) {
                            tmpCommonPropetie.isShwoaraySourceEnable = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x02) {
                            tmpCommonPropetie.isShowSourceChoose = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x03) {
                            tmpCommonPropetie.isShowPropetie = true;
                        }
                    }
                } else if (temp is CommonFreshAir) {
                    CommonFreshAir tmpCommonPropetie = (CommonFreshAir)temp;
                    for (int i = 1; i <= tmp0x1C; i++) {
                        if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x00) {
                            tmpCommonPropetie.ShowRemark = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x01) {
                            tmpCommonPropetie.isShowMode = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x02) {
                            tmpCommonPropetie.isShowFan = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x03) {
                            tmpCommonPropetie.isShowTemperatureType = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x04) {
                            tmpCommonPropetie.isShowLimit = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x05) {
                            tmpCommonPropetie.isShowCompensate = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x06) {
                            tmpCommonPropetie.isShowTemperatureSource = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x07) {
                            tmpCommonPropetie.isShowPropetie = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x08) {
                            tmpCommonPropetie.isShowDisplayEnable = true;
                        }
                    }
                } else if (temp is CommonBasicInfo) {
                    CommonBasicInfo tmpCommonPropetie = (CommonBasicInfo)temp;
                    for (int i = 1; i <= tmp0x1C; i++) {
                        // Basic info reacts only to tags 5 to 7 and 0x0E to 0x18; anything else,
                        // including 0, is ignored.
                        if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x05) {
                            tmpCommonPropetie.isShowBacklight = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x06) {
                            tmpCommonPropetie.isShowGlobalTemperatureType = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x07) {
                            tmpCommonPropetie.isShowTemperatureBroadcast = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x0E) {
                            tmpCommonPropetie.isShowShortCut = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x0F) {
                            tmpCommonPropetie.isShowLinkPage = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x10) {
                            tmpCommonPropetie.isShowStandbyTime = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x11) {
                            tmpCommonPropetie.isShowScreenTime = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x12) {
                            tmpCommonPropetie.isShowUIStyle = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x13) {
                            tmpCommonPropetie.isShowLanguage = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x14) {
                            tmpCommonPropetie.isShowPageEnable = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x15) {
                            tmpCommonPropetie.isShowEnviroment = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x16) {
                            tmpCommonPropetie.isShowDateAndTime = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x17) {
                            tmpCommonPropetie.isShowAnalogBroadcastInfo = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x18) {
                            tmpCommonPropetie.isShowSleepMode = true;
                        }
                    }
                } else if (temp is CommonRS232) {
                    CommonRS232 tmpCommonPropetie = (CommonRS232)temp;
                    for (int i = 1; i <= tmp0x1C; i++) {
                        if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x00) {
                            tmpCommonPropetie.ShowRemark = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x01) {
                            tmpCommonPropetie.ShowRs232mode = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x02) {
                            tmpCommonPropetie.showTheThirdPartAddress = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x03) {
                            tmpCommonPropetie.showLevelOutput = true;
                        } else if (CsConst.myReceiveTmp.myRevBuf[0x1C + i] == 0x04) {

                        }
                    }
                }
                // Pauses after the tag list is parsed, before the value reads that normally
                // follow.
                HDLUDP.TimeBetwnNext(10, false);
            } else {
                CsConst.IsCheckParam3 = false;
                return false;
            }
            // The flag is lowered on both paths, so a failed request does not leave it raised for
            // the next one.
            CsConst.IsCheckParam3 = false;
            return true;
        }
        /// <summary>
        /// Reads one property with request 0x2F02 and stores the reply in the field chosen by
        /// channel type and the tag in arayTmp[3]. The value starts at reply offset 0x1D. Reading a
        /// property also clears its save flag, since the field now matches the device. Tags with no
        /// branch are accepted and change nothing. A failed request returns false and leaves the
        /// field as it was.
        /// </summary>
        public bool ReadInfo(CommonPropetie temp, byte[] arayTmp, byte bytSubID, byte bytDevID) {
            CsConst.IsCheckParam4 = true;
            CsConst.bytParam1 = arayTmp[0];
            CsConst.bytParam2 = arayTmp[1];
            CsConst.bytParam3 = arayTmp[2];
            CsConst.bytParam4 = arayTmp[3];
            if (CsConst.mySends.AddBufToSndList(arayTmp, 0x2F02, bytSubID, bytDevID, false, true, true, false,
                DevicestrIP)) {
                if (temp is CommonLight) {
                    CommonLight tmp = (CommonLight)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                        tmp.aryRemark = new byte[20];
                        // Remarks are always taken as 20 bytes from 0x1D.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.aryRemark, 0, tmp.aryRemark.Length);
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveLoadMinLimit = false;
                        tmp.LoadMinLimit = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveLoadMaxLimit = false;
                        tmp.LoadMaxLimit = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSaveMaxLevel = false;
                        tmp.MaxLevel = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x04) {
                        tmp.isSaveCurve = false;
                        tmp.Curve = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x05) {
                        tmp.isSaveSwitchDelay = false;
                        // Two-byte values arrive high byte first: 1 and 44 give 1 * 256 + 44 =
                        // 300.
                        tmp.SwitchDelay = CsConst.myReceiveTmp.myRevBuf[0x1D] * 256 + CsConst.myReceiveTmp.myRevBuf[0x1E];
                    } else if (arayTmp[3] == 0x06) {
                        tmp.isSaveProtectDelay = false;
                        tmp.ProtectDelay = CsConst.myReceiveTmp.myRevBuf[0x1D] * 256 + CsConst.myReceiveTmp.myRevBuf[0x1E];
                    } else if (arayTmp[3] == 0x07) {
                        tmp.isSavePower = false;
                        tmp.arayPower = new byte[4];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.arayPower, 0, tmp.arayPower.Length);
                    } else if (arayTmp[3] == 0x08) {
                        tmp.isSaveChannelPropetie = false;
                        // myTargetChannelPropetie is filled in place for lights and curtains, so
                        // it must already exist there. AC, heat, music and fresh air create a new
                        // one first.
                        tmp.myTargetChannelPropetie.Enable = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        tmp.myTargetChannelPropetie.SubnetID = CsConst.myReceiveTmp.myRevBuf[0x1E];
                        tmp.myTargetChannelPropetie.DeviceID = CsConst.myReceiveTmp.myRevBuf[0x1F];
                        tmp.myTargetChannelPropetie.LargeType = CsConst.myReceiveTmp.myRevBuf[0x20];
                        tmp.myTargetChannelPropetie.SmallType = CsConst.myReceiveTmp.myRevBuf[0x21];
                        tmp.myTargetChannelPropetie.Channel = CsConst.myReceiveTmp.myRevBuf[0x22];
                    } else if (arayTmp[3] == 0x09) {
                        // arayTemperature has no save flag, so nothing is cleared for tag 9.
                        tmp.arayTemperature = new byte[4];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.arayTemperature, 0, tmp.arayTemperature.Length);
                    } else if (arayTmp[3] == 0x0A) {
                        tmp.isSaveIconType = false;
                        tmp.bytIcon = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    }
                } else if (temp is CommonCurtain) {
                    CommonCurtain tmp = (CommonCurtain)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                        tmp.aryRemark = new byte[20];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.aryRemark, 0, tmp.aryRemark.Length);
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveRunTime = false;
                        // intRunTime uses the same high-byte-first rule: 3 and 232 give 1000.
                        tmp.intRunTime = CsConst.myReceiveTmp.myRevBuf[0x1D] * 256 + CsConst.myReceiveTmp.myRevBuf[0x1E];
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSaveJobTime = false;
                        tmp.bytJobTime = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveMotor = false;
                        tmp.motor = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x04) {
                        tmp.isSaveChannelPropetie = false;
                        tmp.myTargetChannelPropetie.Enable = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        tmp.myTargetChannelPropetie.SubnetID = CsConst.myReceiveTmp.myRevBuf[0x1E];
                        tmp.myTargetChannelPropetie.DeviceID = CsConst.myReceiveTmp.myRevBuf[0x1F];
                        tmp.myTargetChannelPropetie.LargeType = CsConst.myReceiveTmp.myRevBuf[0x20];
                        tmp.myTargetChannelPropetie.SmallType = CsConst.myReceiveTmp.myRevBuf[0x21];
                        tmp.myTargetChannelPropetie.Channel = CsConst.myReceiveTmp.myRevBuf[0x22];
                    } else if (arayTmp[3] == 0x05) {
                        tmp.isSaveIconType = false;
                        tmp.bytIcon = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    }
                } else if (temp is CommonButton) {
                    CommonButton tmp = (CommonButton)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                        tmp.aryRemark = new byte[20];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.aryRemark, 0, tmp.aryRemark.Length);
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveMode = false;
                        tmp.Mode = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveEnableDimmer = false;
                        tmp.EnableDimmer = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSaveDimmer = false;
                        tmp.SaveDimmer = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x04) {
                        tmp.isSaveStatusLight = false;
                        tmp.StateLight = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x05) {
                        // The colour is 3 bytes. No save flag is cleared on reading it, while
                        // SaveInfo clears isSaveStatusLightColor after a write.
                        tmp.arayStateLightColor = new byte[3];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.arayStateLightColor, 0, tmp.arayStateLightColor.Length);
                    } else if (arayTmp[3] == 0x08) {
                        tmp.isSaveIcon = false;
                        tmp.bytIcon = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    }
                } else if (temp is CommonSensor) {
                    CommonSensor tmp = (CommonSensor)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                        tmp.aryRemark = new byte[20];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.aryRemark, 0, tmp.aryRemark.Length);
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveEnable = false;
                        tmp.Enable = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveSensitivity = false;
                        tmp.bytSensitivity = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    }
                } else if (temp is CommonAC) {
                    CommonAC tmp = (CommonAC)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                        tmp.aryRemark = new byte[20];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.aryRemark, 0, tmp.aryRemark.Length);
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveMode = false;
                        // The byte at 0x1D is an item count. The bitmap after it gets count / 8 +
                        // 1 bytes when the count is above 8, and 1 byte otherwise: 12 gives 2, 8
                        // gives 1, 16 gives 3.
                        byte tmpByte = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        if (tmpByte > 8) {
                            tmpByte = Convert.ToByte(tmpByte / 8 + 1);
                        } else {
                            tmpByte = 1;
                        }
                        // The array keeps the bitmap bytes first and the count in its last slot,
                        // the layout saveChannelPropertieValue rotates back into byte 4.
                        tmp.arayMode = new byte[tmpByte + 1];
                        tmp.arayMode[tmp.arayMode.Length - 1] = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmp.arayMode, 0, tmpByte);
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveTemperatureType = false;
                        tmp.bytTemperatureType = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSaveLimit = false;
                        tmp.araLimit = new byte[2];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.araLimit, 0, tmp.araLimit.Length);
                    } else if (arayTmp[3] == 0x04) {
                        tmp.isSaveTemperatureSource = false;
                        // Temperature sources take 5 bytes each. A count of 3 copies 15 bytes from
                        // 0x1E and stores 3 in slot 15; a count of 0 leaves only the count.
                        byte tmpByte = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        tmp.arayTemperatureSource = new byte[5 * tmpByte + 1];
                        tmp.arayTemperatureSource[tmp.arayTemperatureSource.Length - 1] = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmp.arayTemperatureSource, 0, 5 * tmpByte);
                    } else if (arayTmp[3] == 0x05) {
                        tmp.isSaveCompensate = false;
                        tmp.bytCompensate = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x06) {
                        tmp.isSaveFan = false;
                        // The fan list uses the same count and bitmap rule as the mode.
                        byte tmpByte = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        if (tmpByte > 8) {
                            tmpByte = Convert.ToByte(tmpByte / 8 + 1);
                        } else {
                            tmpByte = 1;
                        }
                        tmp.arayFan = new byte[tmpByte + 1];
                        tmp.arayFan[tmp.arayFan.Length - 1] = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmp.arayFan, 0, tmpByte);
                    } else if (arayTmp[3] == 0x07) {
                        tmp.isSaveSwingingWind = false;
                        tmp.bytSwingingWind = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x08) {
                        tmp.isSaveOperationType = false;
                        tmp.bytOperationType = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x09) {
                        tmp.isSaveEnenergy = false;
                        tmp.bytEnenergy = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x0A) {
                        tmp.isSavepropetie = false;
                        // A new target object is created before filling, so earlier references to
                        // the old one keep the old values.
                        tmp.myTargetChannelPropetie = new CommonChannelPropetie();
                        tmp.myTargetChannelPropetie.Enable = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        tmp.myTargetChannelPropetie.SubnetID = CsConst.myReceiveTmp.myRevBuf[0x1E];
                        tmp.myTargetChannelPropetie.DeviceID = CsConst.myReceiveTmp.myRevBuf[0x1F];
                        tmp.myTargetChannelPropetie.LargeType = CsConst.myReceiveTmp.myRevBuf[0x20];
                        tmp.myTargetChannelPropetie.SmallType = CsConst.myReceiveTmp.myRevBuf[0x21];
                        tmp.myTargetChannelPropetie.Channel = CsConst.myReceiveTmp.myRevBuf[0x22];
                    } else if (arayTmp[3] == 0x0B) {
                        tmp.isSaveShowTemperature = false;
                        tmp.bytShowTemperature = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    }
                } else if (temp is CommonHeat) {
                    CommonHeat tmp = (CommonHeat)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                        tmp.aryRemark = new byte[20];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.aryRemark, 0, tmp.aryRemark.Length);
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveMode = false;
                        byte tmpByte = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        if (tmpByte > 8) {
                            tmpByte = Convert.ToByte(tmpByte / 8 + 1);
                        } else {
                            tmpByte = 1;
                        }
                        tmp.arayMode = new byte[tmpByte + 1];
                        tmp.arayMode[tmp.arayMode.Length - 1] = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmp.arayMode, 0, tmpByte);
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveTemperatureType = false;
                        tmp.bytTemperatureType = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSaveLimit = false;
                        tmp.araLimit = new byte[2];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.araLimit, 0, tmp.araLimit.Length);
                    } else if (arayTmp[3] == 0x04) {
                        tmp.isSaveTemperatureSource = false;
                        byte tmpByte = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        // Same 5-bytes-per-source layout as the AC, under the same tag 4.
                        tmp.arayTemperatureSource = new byte[5 * tmpByte + 1];
                        tmp.arayTemperatureSource[tmp.arayTemperatureSource.Length - 1] = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmp.arayTemperatureSource, 0, 5 * tmpByte);
                    } else if (arayTmp[3] == 0x05) {
                        tmp.isSaveCompensate = false;
                        tmp.bytCompensate = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x06) {
                        tmp.isSavebytControlType = false;
                        tmp.bytControlType = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x07) {
                        tmp.isSavebytCycle = false;
                        tmp.bytCycle = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x08) {
                        tmp.isSavebytPMW = false;
                        tmp.bytPMW1 = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        // The second byte is stored separately in bytPMW2.
                        tmp.bytPMW2 = CsConst.myReceiveTmp.myRevBuf[0x1E];
                    } else if (arayTmp[3] == 0x09) {
                        tmp.isSavebytSpeed = false;
                        tmp.bytSpeed = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x0A) {
                        tmp.isSavepropetie = false;
                        tmp.myTargetChannelPropetie = new CommonChannelPropetie();
                        tmp.myTargetChannelPropetie.Enable = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        tmp.myTargetChannelPropetie.SubnetID = CsConst.myReceiveTmp.myRevBuf[0x1E];
                        tmp.myTargetChannelPropetie.DeviceID = CsConst.myReceiveTmp.myRevBuf[0x1F];
                        tmp.myTargetChannelPropetie.LargeType = CsConst.myReceiveTmp.myRevBuf[0x20];
                        tmp.myTargetChannelPropetie.SmallType = CsConst.myReceiveTmp.myRevBuf[0x21];
                        tmp.myTargetChannelPropetie.Channel = CsConst.myReceiveTmp.myRevBuf[0x22];
                    } else if (arayTmp[3] == 0x0B) {
                        tmp.isSaveFHMode = false;
                        tmp.bytFHMode = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x0C) {
                        tmp.isSaveArayTime = false;
                        tmp.arayTime = new byte[4];
                        // Time bytes come from 0x1E, one past the usual start, matching the fixed
                        // leading byte the save packet inserts.
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmp.arayTime, 0, tmp.arayTime.Length);
                    } else if (arayTmp[3] == 0x0D) {
                        tmp.isSaveRelayChannel = false;
                        // The relay list is rebuilt on every read, so earlier entries are dropped.
                        tmp.myRelayChannelPropertie = new List<FHRelayChannelPropertie>();
                        // The count at 0x1D drives the loop. Channel i starts at 0x1E + 5 * i, so
                        // the second channel (i = 1) starts at 0x23. IDs are numbered from 1, and
                        // each flag is true only for the byte value 1.
                        for (int i = 0; i < CsConst.myReceiveTmp.myRevBuf[0x1D]; i++) {
                            FHRelayChannelPropertie tmpFHRelayChannelPropertie = new FHRelayChannelPropertie();
                            tmpFHRelayChannelPropertie.ID = (byte)(i + 1);
                            tmpFHRelayChannelPropertie.Enable = CsConst.myReceiveTmp.myRevBuf[0x1E + 5 * i] == 1 ? true : false;
                            tmpFHRelayChannelPropertie.SubnetID = CsConst.myReceiveTmp.myRevBuf[0x1F + 5 * i];
                            tmpFHRelayChannelPropertie.DeviceID = CsConst.myReceiveTmp.myRevBuf[0x20 + 5 * i];
                            tmpFHRelayChannelPropertie.Channel = CsConst.myReceiveTmp.myRevBuf[0x21 + 5 * i];
                            tmpFHRelayChannelPropertie.Inversion = CsConst.myReceiveTmp.myRevBuf[0x22 + 5 * i] == 1 ? true : false;
                            tmp.myRelayChannelPropertie.Add(tmpFHRelayChannelPropertie);
                        }
                    } else if (arayTmp[3] == 0x0E) {
                        tmp.isSaveShowTemperature = false;
                        tmp.bytShowTemperature = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x0F) {
                        tmp.isSaveModeTemprature = false;
                        // The length is the byte at 0x10 minus 0x0F, clamped by ReplyLength to
                        // what remains after 0x1D. A byte of 25 gives 10 bytes, and a byte below
                        // 0x0F gives an empty array.
                        tmp.arayModeTemperature = new byte[ReplyLength(CsConst.myReceiveTmp.myRevBuf[0x10] - 0x0f, 0x1D)];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.arayModeTemperature, 0, tmp.arayModeTemperature.Length);
                    }
                } else if (temp is CommonMusic) {
                    CommonMusic tmp = (CommonMusic)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                        tmp.aryRemark = new byte[20];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.aryRemark, 0, tmp.aryRemark.Length);
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSavearaySourceEnable = false;
                        // Music source lists use the count-last layout: 12 sources give 2 bitmap
                        // bytes and 12 in the third slot.
                        byte tmpByte = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        if (tmpByte > 8) {
                            tmpByte = Convert.ToByte(tmpByte / 8 + 1);
                        } else {
                            tmpByte = 1;
                        }
                        tmp.araySourceEnable = new byte[tmpByte + 1];
                        tmp.araySourceEnable[tmp.araySourceEnable.Length - 1] = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmp.araySourceEnable, 0, tmpByte);
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveSourceChoose = false;
                        byte tmpByte = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        if (tmpByte > 8) {
                            tmpByte = Convert.ToByte(tmpByte / 8 + 1);
                        } else {
                            tmpByte = 1;
                        }
                        tmp.araySourceChoose = new byte[tmpByte + 1];
                        tmp.araySourceChoose[tmp.araySourceChoose.Length - 1] = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmp.araySourceChoose, 0, tmpByte);
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSavepropetie = false;
                        tmp.myTargetChannelPropetie = new CommonChannelPropetie();
                        tmp.myTargetChannelPropetie.Enable = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        tmp.myTargetChannelPropetie.SubnetID = CsConst.myReceiveTmp.myRevBuf[0x1E];
                        tmp.myTargetChannelPropetie.DeviceID = CsConst.myReceiveTmp.myRevBuf[0x1F];
                        tmp.myTargetChannelPropetie.LargeType = CsConst.myReceiveTmp.myRevBuf[0x20];
                        tmp.myTargetChannelPropetie.SmallType = CsConst.myReceiveTmp.myRevBuf[0x21];
                        tmp.myTargetChannelPropetie.Channel = CsConst.myReceiveTmp.myRevBuf[0x22];
                    }
                } else if (temp is CommonFreshAir) {
                    CommonFreshAir tmp = (CommonFreshAir)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                        tmp.aryRemark = new byte[20];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.aryRemark, 0, tmp.aryRemark.Length);
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveMode = false;
                        byte tmpByte = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        if (tmpByte > 8) {
                            tmpByte = Convert.ToByte(tmpByte / 8 + 1);
                        } else {
                            tmpByte = 1;
                        }
                        tmp.arayMode = new byte[tmpByte + 1];
                        tmp.arayMode[tmp.arayMode.Length - 1] = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmp.arayMode, 0, tmpByte);
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveFan = false;
                        byte tmpByte = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        if (tmpByte > 8) {
                            tmpByte = Convert.ToByte(tmpByte / 8 + 1);
                        } else {
                            tmpByte = 1;
                        }
                        tmp.arayFan = new byte[tmpByte + 1];
                        tmp.arayFan[tmp.arayFan.Length - 1] = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmp.arayFan, 0, tmpByte);
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSaveTemperatureType = false;
                        tmp.bytTemperatureType = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x04) {
                        tmp.isSaveLimit = false;
                        tmp.araLimit = new byte[2];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.araLimit, 0, tmp.araLimit.Length);
                    } else if (arayTmp[3] == 0x05) {
                        tmp.isSaveCompensate = false;
                        tmp.bytCompensate = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x06) {
                        tmp.isSaveTemperatureSource = false;
                        byte tmpByte = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        tmp.arayTemperatureSource = new byte[5 * tmpByte + 1];
                        tmp.arayTemperatureSource[tmp.arayTemperatureSource.Length - 1] = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmp.arayTemperatureSource, 0, 5 * tmpByte);
                    } else if (arayTmp[3] == 0x07) {
                        tmp.isSavepropetie = false;
                        tmp.myTargetChannelPropetie = new CommonChannelPropetie();
                        tmp.myTargetChannelPropetie.Enable = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        tmp.myTargetChannelPropetie.SubnetID = CsConst.myReceiveTmp.myRevBuf[0x1E];
                        tmp.myTargetChannelPropetie.DeviceID = CsConst.myReceiveTmp.myRevBuf[0x1F];
                        tmp.myTargetChannelPropetie.LargeType = CsConst.myReceiveTmp.myRevBuf[0x20];
                        tmp.myTargetChannelPropetie.SmallType = CsConst.myReceiveTmp.myRevBuf[0x21];
                        tmp.myTargetChannelPropetie.Channel = CsConst.myReceiveTmp.myRevBuf[0x22];
                    } else if (arayTmp[3] == 0x08) {
                        tmp.isSaveDisplayEnable = false;
                        byte tmpByte = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        if (tmpByte > 8) {
                            tmpByte = Convert.ToByte(tmpByte / 8 + 1);
                        } else {
                            tmpByte = 1;
                        }
                        tmp.arayDisplayEnable = new byte[tmpByte + 1];
                        // The display-enable count is kept last, like the mode and fan lists.
                        tmp.arayDisplayEnable[tmp.arayDisplayEnable.Length - 1] = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmp.arayDisplayEnable, 0, tmpByte);
                    }
                } else if (temp is CommonBasicInfo) {
                    CommonBasicInfo tmp = (CommonBasicInfo)temp;
                    if (arayTmp[3] == 0x05) {
                        tmp.isSaveBacklight = false;
                        tmp.bytBacklight = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x06) {
                        tmp.isSaveGlobalTemperatureType = false;
                        tmp.GlobalTemperatureType = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x07) {
                        tmp.isSaveTemperatureBroadcast = false;
                        tmp.arayTemperatureBroadcast = new byte[4];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.arayTemperatureBroadcast, 0, tmp.arayTemperatureBroadcast.Length);
                    } else if (arayTmp[3] == 0x0E) {
                        tmp.isSaveShortCut = false;
                        // The shortcut length comes from the byte at 0x10 with the same clamp as
                        // arayModeTemperature. saveChannelPropertieValue later searches this array
                        // for button IDs.
                        tmp.arayShortCut = new byte[ReplyLength(CsConst.myReceiveTmp.myRevBuf[0x10] - 0x0F, 0x1D)];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.arayShortCut, 0, tmp.arayShortCut.Length);
                    } else if (arayTmp[3] == 0x0F) {
                        tmp.isSaveLinkPage = false;
                        // The link page uses the same length rule; a short reply gives a shorter
                        // array, never a copy past the buffer.
                        tmp.arayLinkPage = new byte[ReplyLength(CsConst.myReceiveTmp.myRevBuf[0x10] - 0x0F, 0x1D)];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.arayLinkPage, 0, tmp.arayLinkPage.Length);
                    } else if (arayTmp[3] == 0x10) {
                        tmp.isSaveStandbyTime = false;
                        tmp.StandbyTime = CsConst.myReceiveTmp.myRevBuf[0x1D] * 256 + CsConst.myReceiveTmp.myRevBuf[0x1E];
                    } else if (arayTmp[3] == 0x11) {
                        tmp.isSaveScreenTime = false;
                        tmp.ScreenTime = CsConst.myReceiveTmp.myRevBuf[0x1D] * 256 + CsConst.myReceiveTmp.myRevBuf[0x1E];
                    } else if (arayTmp[3] == 0x12) {
                        tmp.isSaveUIStyle = false;
                        tmp.UIStyle = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x13) {
                        tmp.isSaveLanguage = false;
                        tmp.Language = CsConst.myReceiveTmp.myRevBuf[0x1D];
                    } else if (arayTmp[3] == 0x14) {
                        tmp.isSavePageEnable = false;
                        // The page-enable array follows the same length rule.
                        tmp.arayPageEnable = new byte[ReplyLength(CsConst.myReceiveTmp.myRevBuf[0x10] - 0x0F, 0x1D)];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.arayPageEnable, 0, tmp.arayPageEnable.Length);
                    } else if (arayTmp[3] == 0x15) {
                        tmp.isSaveEnviroment = false;
                        byte tmpByte = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        if (tmpByte > 8) {
                            tmpByte = Convert.ToByte(tmpByte / 8 + 1);
                        } else {
                            tmpByte = 1;
                        }
                        // With count N: N = 10 gives 2 bitmap bytes and an array of 10 * 2 + 2 + 1
                        // = 23, of which 22 bytes are copied from 0x1E and the count 10 is stored
                        // last.
                        tmp.arayEnviroment = new byte[CsConst.myReceiveTmp.myRevBuf[0x1D] * 2 + tmpByte + 1];
                        tmp.arayEnviroment[tmp.arayEnviroment.Length - 1] = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmp.arayEnviroment, 0, tmp.arayEnviroment.Length - 1);
                    } else if (arayTmp[3] == 0x16) {
                        tmp.isSaveDateAndTime = false;
                        // Date and time hold a single byte here.
                        tmp.arayDateAndTime = new byte[1];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.arayDateAndTime, 0, tmp.arayDateAndTime.Length);
                    } else if (arayTmp[3] == 0x17) {
                        tmp.isSaveAnalogBroadcastInfo = false;
                        // Eight bytes are stored; saveChannelPropertieValue overwrites five of
                        // them with fixed values before each write.
                        tmp.arayAnalogBroadcastInfo = new byte[8];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.arayAnalogBroadcastInfo, 0, tmp.arayAnalogBroadcastInfo.Length);
                    } else if (arayTmp[3] == 0x18) {
                        tmp.isSaveSleepMode = false;
                        // The sleep mode is five bytes from 0x1D.
                        tmp.araySleepMode = new byte[5];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.araySleepMode, 0, tmp.araySleepMode.Length);
                    }
                } else if (temp is CommonRS232) {
                    CommonRS232 tmp = (CommonRS232)temp;
                    if (arayTmp[3] == 0x00) {
                        // The RS232 branches fill the value first and clear the save flag
                        // afterwards; the order has no other effect.
                        tmp.aryRemark = new byte[20];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1D, tmp.aryRemark, 0, tmp.aryRemark.Length);
                        tmp.isSaveRemark = false;
                    } else if (arayTmp[3] == 0x01) {
                        // Baudrate is high byte first: 37 and 128 give 9600.
                        tmp.Rs232mode.Baudrate = CsConst.myReceiveTmp.myRevBuf[0x1D] * 256 + CsConst.myReceiveTmp.myRevBuf[0x1E];
                        tmp.isSaveRs232mode = false;
                    } else if (arayTmp[3] == 0x02) {
                        // Type sits at 0x1D and length at 0x1E, with four bytes from 0x1F
                        // formatted as two-digit upper-case hex, so 26 becomes "1A". The string
                        // array is sized by the length byte.
                        tmp.theThirdPartAddress.Type = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        tmp.theThirdPartAddress.Length = CsConst.myReceiveTmp.myRevBuf[0x1E];
                        tmp.theThirdPartAddress.TheThirdPartAddress = new string[tmp.theThirdPartAddress.Length];
                        tmp.theThirdPartAddress.TheThirdPartAddress[0] = CsConst.myReceiveTmp.myRevBuf[0x1f].ToString("X2");
                        tmp.theThirdPartAddress.TheThirdPartAddress[1] = CsConst.myReceiveTmp.myRevBuf[0x20].ToString("X2");
                        tmp.theThirdPartAddress.TheThirdPartAddress[2] = CsConst.myReceiveTmp.myRevBuf[0x21].ToString("X2");
                        tmp.theThirdPartAddress.TheThirdPartAddress[3] = CsConst.myReceiveTmp.myRevBuf[0x22].ToString("X2");
                        tmp.isSavedTheThirdPartAddress = false;
                    } else if (arayTmp[3] == 0x03) {
                        // LevelCount from 0x1D sizes LevelOutput, and that many bytes come from
                        // 0x1E; a count of 0 gives an empty array.
                        tmp.LevelCount = CsConst.myReceiveTmp.myRevBuf[0x1D];
                        tmp.LevelOutput = new byte[tmp.LevelCount];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 0x1E, tmp.LevelOutput, 0, tmp.LevelCount);
                        tmp.isSaveLevelOutput = false;
                    } else if (arayTmp[3] == 0x04) {

                    }
                }
                // Pauses after each successful read before the next request.
                HDLUDP.TimeBetwnNext(10, false);
            } else {
                CsConst.IsCheckParam4 = false;
                return false;
            }
            CsConst.IsCheckParam4 = false;
            return true;

        }
        /// <summary>
        /// Writes one prepared packet with request 0x2F04, with the check parameters holding its
        /// first four bytes while it is in flight. On success, the save flag matching the channel
        /// type and tag is cleared, so the next save outside restore mode skips that property. A
        /// failed write returns false with the flag still set, so the property is sent again on the
        /// next save.
        /// </summary>
        public bool SaveInfo(CommonPropetie temp, byte[] arayTmp, byte bytSubID, byte bytDevID) {
            CsConst.IsCheckParam4 = true;
            CsConst.bytParam1 = arayTmp[0];
            CsConst.bytParam2 = arayTmp[1];
            CsConst.bytParam3 = arayTmp[2];
            CsConst.bytParam4 = arayTmp[3];
            if (CsConst.mySends.AddBufToSndList(arayTmp, 0x2F04, bytSubID, bytDevID, false, true, true, false,
                DevicestrIP)) {
                if (temp is CommonLight) {
                    CommonLight tmp = (CommonLight)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveLoadMinLimit = false;
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveLoadMaxLimit = false;
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSaveMaxLevel = false;
                    } else if (arayTmp[3] == 0x04) {
                        tmp.isSaveCurve = false;
                    } else if (arayTmp[3] == 0x05) {
                        tmp.isSaveSwitchDelay = false;
                    } else if (arayTmp[3] == 0x06) {
                        tmp.isSaveProtectDelay = false;
                    } else if (arayTmp[3] == 0x07) {
                        tmp.isSavePower = false;
                    } else if (arayTmp[3] == 0x08) {
                        tmp.isSaveChannelPropetie = false;
                    } else if (arayTmp[3] == 0x0A) {
                        tmp.isSaveIconType = false;
                    }
                } else if (temp is CommonCurtain) {
                    CommonCurtain tmp = (CommonCurtain)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveMotor = false;
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveRunTime = false;
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSaveJobTime = false;
                    } else if (arayTmp[3] == 0x04) {
                        tmp.isSaveChannelPropetie = false;
                    } else if (arayTmp[3] == 0x05) {
                        tmp.isSaveIconType = false;
                    }
                } else if (temp is CommonButton) {
                    CommonButton tmp = (CommonButton)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveMode = false;
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveEnableDimmer = false;
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSaveDimmer = false;
                    } else if (arayTmp[3] == 0x04) {
                        tmp.isSaveStatusLight = false;
                    } else if (arayTmp[3] == 0x05) {
                        // The colour flag is cleared here after a write, though ReadInfo leaves it
                        // alone.
                        tmp.isSaveStatusLightColor = false;
                    } else if (arayTmp[3] == 0x08) {
                        tmp.isSaveIcon = false;
                    }
                } else if (temp is CommonSensor) {
                    CommonSensor tmp = (CommonSensor)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveEnable = false;
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveSensitivity = false;
                    }
                } else if (temp is CommonAC) {
                    CommonAC tmp = (CommonAC)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveMode = false;
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveTemperatureType = false;
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSaveLimit = false;
                    } else if (arayTmp[3] == 0x04) {
                        tmp.isSaveTemperatureSource = false;
                    } else if (arayTmp[3] == 0x05) {
                        tmp.isSaveCompensate = false;
                    } else if (arayTmp[3] == 0x06) {
                        tmp.isSaveFan = false;
                    } else if (arayTmp[3] == 0x07) {
                        tmp.isSaveSwingingWind = false;
                    } else if (arayTmp[3] == 0x08) {
                        tmp.isSaveOperationType = false;
                    } else if (arayTmp[3] == 0x09) {
                        tmp.isSaveEnenergy = false;
                    } else if (arayTmp[3] == 0x0A) {
                        tmp.isSavepropetie = false;
                    } else if (arayTmp[3] == 0x0B) {
                        tmp.isSaveShowTemperature = false;
                    }
                } else if (temp is CommonHeat) {
                    CommonHeat tmp = (CommonHeat)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveMode = false;
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveTemperatureType = false;
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSaveLimit = false;
                    } else if (arayTmp[3] == 0x04) {
                        tmp.isSaveTemperatureSource = false;
                    } else if (arayTmp[3] == 0x05) {
                        tmp.isSaveCompensate = false;
                    } else if (arayTmp[3] == 0x06) {
                        tmp.isSavebytControlType = false;
                    } else if (arayTmp[3] == 0x07) {
                        tmp.isSavebytCycle = false;
                    } else if (arayTmp[3] == 0x08) {
                        tmp.isSavebytPMW = false;
                    } else if (arayTmp[3] == 0x09) {
                        tmp.isSavebytSpeed = false;
                    } else if (arayTmp[3] == 0x0A) {
                        tmp.isSavepropetie = false;
                    } else if (arayTmp[3] == 0x0B) {
                        tmp.isSaveFHMode = false;
                    } else if (arayTmp[3] == 0x0C) {
                        tmp.isSaveArayTime = false;
                    } else if (arayTmp[3] == 0x0D) {
                        tmp.isSaveRelayChannel = false;
                    } else if (arayTmp[3] == 0x0E) {
                        tmp.isSaveShowTemperature = false;
                    } else if (arayTmp[3] == 0x0F) {
                        tmp.isSaveModeTemprature = false;
                    }
                } else if (temp is CommonMusic) {
                    CommonMusic tmp = (CommonMusic)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSavearaySourceEnable = false;
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveSourceChoose = false;
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSavepropetie = false;
                    }
                } else if (temp is CommonFreshAir) {
                    CommonFreshAir tmp = (CommonFreshAir)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveMode = false;
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSaveFan = false;
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSaveTemperatureType = false;
                    } else if (arayTmp[3] == 0x04) {
                        tmp.isSaveLimit = false;
                    } else if (arayTmp[3] == 0x05) {
                        tmp.isSaveCompensate = false;
                    } else if (arayTmp[3] == 0x06) {
                        tmp.isSaveTemperatureSource = false;
                    } else if (arayTmp[3] == 0x07) {
                        tmp.isSavepropetie = false;
                    } else if (arayTmp[3] == 0x08) {
                        tmp.isSaveDisplayEnable = false;
                    }
                } else if (temp is CommonBasicInfo) {
                    CommonBasicInfo tmp = (CommonBasicInfo)temp;
                    // Basic-info flags follow the same tags, 5 to 7 and 0x0E to 0x18, as the write
                    // packets.
                    if (arayTmp[3] == 0x05) {
                        tmp.isSaveBacklight = false;
                    } else if (arayTmp[3] == 0x06) {
                        tmp.isSaveGlobalTemperatureType = false;
                    } else if (arayTmp[3] == 0x07) {
                        tmp.isSaveTemperatureBroadcast = false;
                    } else if (arayTmp[3] == 0x0E) {
                        tmp.isSaveShortCut = false;
                    } else if (arayTmp[3] == 0x0F) {
                        tmp.isSaveLinkPage = false;
                    } else if (arayTmp[3] == 0x10) {
                        tmp.isSaveStandbyTime = false;
                    } else if (arayTmp[3] == 0x11) {
                        tmp.isSaveScreenTime = false;
                    } else if (arayTmp[3] == 0x12) {
                        tmp.isSaveUIStyle = false;
                    } else if (arayTmp[3] == 0x13) {
                        tmp.isSaveLanguage = false;
                    } else if (arayTmp[3] == 0x14) {
                        tmp.isSavePageEnable = false;
                    } else if (arayTmp[3] == 0x15) {
                        tmp.isSaveEnviroment = false;
                    } else if (arayTmp[3] == 0x16) {
                        tmp.isSaveDateAndTime = false;
                    } else if (arayTmp[3] == 0x17) {
                        tmp.isSaveAnalogBroadcastInfo = false;
                    } else if (arayTmp[3] == 0x18) {
                        tmp.isSaveSleepMode = false;
                    }
                } else if (temp is CommonRS232) {
                    CommonRS232 tmp = (CommonRS232)temp;
                    if (arayTmp[3] == 0x00) {
                        tmp.isSaveRemark = false;
                    } else if (arayTmp[3] == 0x01) {
                        tmp.isSaveRs232mode = false;
                    } else if (arayTmp[3] == 0x02) {
                        tmp.isSavedTheThirdPartAddress = false;
                    } else if (arayTmp[3] == 0x03) {
                        tmp.isSaveLevelOutput = false;
                    }
                }
                // Pauses after a successful write before the next packet.
                HDLUDP.TimeBetwnNext(10, false);
            } else {
                // The failure path lowers the flag too, so the next request starts with it
                // cleared.
                CsConst.IsCheckParam4 = false;
                return false;
            }
            CsConst.IsCheckParam4 = false;
            return true;
        }
        /// <summary>
        /// Sends the same count request as readTypeMaxChannelCount, two zero bytes under 0xE548,
        /// and pauses on success, but reads nothing from the reply. No count or list changes, and
        /// it returns false only when the request fails.
        /// </summary>
        public bool readChannelEnable(byte bytLarge, byte bySubID, byte bytDevID) {
            if (CsConst.mySends.AddBufToSndList(new byte[2], 0xE548, bySubID, bytDevID, false, true, true, false,
                DevicestrIP)) {
                HDLUDP.TimeBetwnNext(10, false);
            } else {
                return false;
            }
            return true;
        }
    }
}
