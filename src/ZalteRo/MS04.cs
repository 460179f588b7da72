using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Dry-contact input module: its keys (MSKeys), output channels (ChnList), LED output modes
    /// and the dimming ranges of its outputs. The generation-one variants add their own channels
    /// on top; MixHotelModuleWithZone adds zones and scenes.
    ///
    /// Opcodes: key remark read 0xE004 [key] -> [key, 20 bytes], write 0xE006 [key, 20 bytes];
    /// key modes read 0xE008 -> one byte per key, write 0xE00A (as Vingcard); key enables write
    /// 0x012A / read 0x139C and enable locks write 0x015A / read 0x009F (one byte per key, the lock
    /// read answering a byte before them), ON/OFF delays of keys in mode 0 or 9 write 0xD20C
    /// [key - 1, 0 or 1, high, low] / read 0x1396 [key - 1, 0 or 1] -> delay at reply bytes 3-4 (as
    /// the hotel module writes and reads its keys' enables, locks and delays); LED output mode
    /// write 0x1384 / read 0x1386, one byte per channel (next to the switch type, max and min
    /// pairs FrmMSTypeAndBrightness uses); channel remarks 0xF00E / 0xF010; analog curve of an
    /// input (page 5, FrmCurve) write 0x1388 [key, control type, count, 11 points high/low] / read
    /// 0x138A [key, control type].
    /// </summary>
    [Serializable]
    public class MS04 : RenvetoDeviceBackupAndRestore
    {
        /// <summary>Dimming curve of one output: Count points in arayPoint.</summary>
        [Serializable]
        public class CurveRange
        {
            public int Count;
            public int[] arayPoint = new int[11];
        }

        public int DIndex;
        public int intDIndex { get { return DIndex; } set { DIndex = value; } }
        public string DeviceName;
        public int DeviceType { get { return intDeviceType; } set { intDeviceType = value; } }
        public byte SubnetID { get { return bytSubnetID; } set { bytSubnetID = value; } }
        public byte DeviceID { get { return bytDeviceID; } set { bytDeviceID = value; } }
        public byte bytSubnet { get { return bytSubnetID; } set { bytSubnetID = value; } }
        public byte bytDevice { get { return bytDeviceID; } set { bytDeviceID = value; } }

        public List<MS04Key> MSKeys;
        public List<MHRCU.Channel> ChnList;
        public List<CurveRange> myRange;
        /// <summary>Zones of the hotel mix types; null on the others.</summary>
        public List<MixHotelModuleWithZone.Area> Areas;
        public byte[] arayLEDOutputMode;
        public byte bLedOutputMode;
        public byte dimmerLow;
        public bool[] MyRead2UpFlags = new bool[20];

        private int KeyCount()
        {
            int n = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);
            return n <= 0 ? 4 : n;
        }

        /// <summary>
        /// Fills what is missing with defaults: one key per input of the device type, no channels.
        /// </summary>
        public virtual void ReadDefaultInfo()
        {
            if (MSKeys == null)
            {
                MSKeys = new List<MS04Key>();
                for (int i = 1; i <= KeyCount(); i++)
                    MSKeys.Add(new MS04Key { ID = (byte)i, Remark = "", KeyTargets = new List<UVCMD.ControlTargets>() });
            }
            if (ChnList == null) ChnList = new List<MHRCU.Channel>();
            if (myRange == null) myRange = new List<CurveRange>();
            if (arayLEDOutputMode == null) arayLEDOutputMode = new byte[KeyCount()];
        }

        private static void Address(string strDevName, out byte sub, out byte dev)
        {
            string devIDstr = strDevName.Split('\\')[0].Trim();
            sub = byte.Parse(devIDstr.Split('-')[0]);
            dev = byte.Parse(devIDstr.Split('-')[1]);
        }

        /// <summary>
        /// Reads the keys (remarks, modes, enables, locks and delays) of "subnet-device\name" into
        /// MSKeys. Page 0 or 1 reads them; false at the first request without reply.
        /// </summary>
        public bool DownLoadInformationFrmDevice(string strDevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            if (strDevName == null) return false;
            byte sub, dev;
            Address(strDevName, out sub, out dev);
            DeviceType = intDeviceType;
            bool wireless = CsConst.minAllWirelessDeviceType.Contains(intDeviceType);
            if (intActivePage == 0 || intActivePage == 1)
            {
                int count = KeyCount();
                List<MS04Key> keys = new List<MS04Key>();
                for (int i = 1; i <= count; i++)
                {
                    MS04Key key = new MS04Key { ID = (byte)i, Remark = "", KeyTargets = new List<UVCMD.ControlTargets>() };
                    if (CsConst.mySends.AddBufToSndList(new byte[] { (byte)i }, 0xE004, sub, dev, false, true, true, wireless, DevicestrIP))
                    {
                        byte[] remark = new byte[20];
                        Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, remark, 0, 20);
                        key.Remark = HDLPF.Byte2String(remark);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                    keys.Add(key);
                }
                if (CsConst.mySends.AddBufToSndList(null, 0xE008, sub, dev, false, true, true, wireless, DevicestrIP))
                {
                    for (int i = 0; i < count; i++) keys[i].Mode = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    HDLUDP.TimeBetwnNext(20);
                }
                else return false;
                if (CsConst.mySends.AddBufToSndList(null, 0x139C, sub, dev, false, true, true, wireless, DevicestrIP))
                {
                    for (int i = 0; i < count; i++) keys[i].bytEnable = CsConst.myReceiveTmp.myRevBuf[25 + i];
                    HDLUDP.TimeBetwnNext(20);
                }
                else return false;
                if (CsConst.mySends.AddBufToSndList(null, 0x009F, sub, dev, false, true, true, wireless, DevicestrIP))
                {
                    for (int i = 0; i < count; i++) keys[i].bytReflag = CsConst.myReceiveTmp.myRevBuf[26 + i];
                    HDLUDP.TimeBetwnNext(20);
                }
                else return false;
                foreach (MS04Key key in keys.Where(k => k.Mode == 0 || k.Mode == 9))
                    for (byte j = 0; j < 2; j++)
                    {
                        if (!CsConst.mySends.AddBufToSndList(new byte[] { (byte)(key.ID - 1), j }, 0x1396, sub, dev, false, true, true, wireless, DevicestrIP)) return false;
                        key.ONOFFDelay[j] = CsConst.myReceiveTmp.myRevBuf[28] * 256 + CsConst.myReceiveTmp.myRevBuf[29];
                        HDLUDP.TimeBetwnNext(20);
                    }
                MSKeys = keys;
                MyRead2UpFlags[0] = true;
            }
            else if (intActivePage == 5 && num1 >= 1)
            {
                if (myRange == null) myRange = new List<CurveRange>();
                while (myRange.Count < num1) myRange.Add(new CurveRange());
                if (!CsConst.mySends.AddBufToSndList(new byte[] { (byte)num1, (byte)num2 }, 0x138A, sub, dev, false, true, true, wireless, DevicestrIP))
                    return false;
                CurveRange range = new CurveRange();
                range.Count = CsConst.myReceiveTmp.myRevBuf[27];
                for (int i = 0; i < range.arayPoint.Length; i++)
                    range.arayPoint[i] = CsConst.myReceiveTmp.myRevBuf[28 + 2 * i] * 256 + CsConst.myReceiveTmp.myRevBuf[29 + 2 * i];
                myRange[num1 - 1] = range;
                HDLUDP.TimeBetwnNext(20);
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(50);
            return true;
        }

        /// <summary>
        /// Writes the keys (remarks, then all modes, enables and locks in one frame each, then the
        /// delays) to "subnet-device\name". Page 0 or 1 writes them; false at the first request
        /// without reply.
        /// </summary>
        public bool UploadMS04ToDevice(string strDevName, int intDeviceType, int intActivePage, int num1, int num2)
        {
            if (strDevName == null) return false;
            byte sub, dev;
            Address(strDevName, out sub, out dev);
            bool wireless = CsConst.minAllWirelessDeviceType.Contains(intDeviceType);
            if ((intActivePage == 0 || intActivePage == 1) && MSKeys != null && MSKeys.Count > 0)
            {
                byte[] modes = new byte[MSKeys.Max(k => (int)k.ID)], enables = new byte[modes.Length], locks = new byte[modes.Length];
                foreach (MS04Key key in MSKeys)
                {
                    byte[] buf = new byte[21];
                    buf[0] = key.ID;
                    RENVETOSysPF.CopyRemarkBufferToSendBuffer(HDLUDP.StringToByte(key.Remark ?? ""), buf, 1);
                    if (CsConst.mySends.AddBufToSndList(buf, 0xE006, sub, dev, false, true, true, wireless, DevicestrIP))
                        HDLUDP.TimeBetwnNext(20);
                    else return false;
                    if (key.ID > 0) { modes[key.ID - 1] = key.Mode; enables[key.ID - 1] = key.bytEnable; locks[key.ID - 1] = key.bytReflag; }
                }
                if (CsConst.mySends.AddBufToSndList(modes, 0xE00A, sub, dev, false, true, true, wireless, DevicestrIP))
                    HDLUDP.TimeBetwnNext(20);
                else return false;
                if (CsConst.mySends.AddBufToSndList(enables, 0x012A, sub, dev, false, true, true, wireless, DevicestrIP))
                    HDLUDP.TimeBetwnNext(20);
                else return false;
                if (CsConst.mySends.AddBufToSndList(locks, 0x015A, sub, dev, false, true, true, wireless, DevicestrIP))
                    HDLUDP.TimeBetwnNext(20);
                else return false;
                foreach (MS04Key key in MSKeys.Where(k => k.ID > 0 && (k.Mode == 0 || k.Mode == 9)))
                    for (byte j = 0; j < 2; j++)
                    {
                        byte[] delay = new byte[] { (byte)(key.ID - 1), j, (byte)(key.ONOFFDelay[j] / 256), (byte)(key.ONOFFDelay[j] % 256) };
                        if (!CsConst.mySends.AddBufToSndList(delay, 0xD20C, sub, dev, false, true, true, wireless, DevicestrIP)) return false;
                        HDLUDP.TimeBetwnNext(20);
                    }
                MyRead2UpFlags[0] = true;
            }
            else if (intActivePage == 5 && myRange != null && num1 >= 1 && num1 <= myRange.Count)
            {
                CurveRange range = myRange[num1 - 1];
                byte[] buf = new byte[3 + 2 * range.arayPoint.Length];
                buf[0] = (byte)num1;
                buf[1] = (byte)num2;
                buf[2] = (byte)range.Count;
                for (int i = 0; i < range.arayPoint.Length; i++)
                {
                    buf[3 + 2 * i] = (byte)(range.arayPoint[i] / 256);
                    buf[4 + 2 * i] = (byte)(range.arayPoint[i] % 256);
                }
                if (CsConst.mySends.AddBufToSndList(buf, 0x1388, sub, dev, false, true, true, wireless, DevicestrIP))
                    HDLUDP.TimeBetwnNext(20);
                else return false;
            }
            if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress(50);
            return true;
        }

        /// <summary>Reads the key modes of the device found online by DIndex into MSKeys.</summary>
        public bool readButtonMode()
        {
            byte sub, dev; int type;
            if (!ZoneSceneCommands.FindOnline(DIndex, out sub, out dev, out type)) return false;
            if (MSKeys == null) { DeviceType = type; ReadDefaultInfo(); }
            if (!CsConst.mySends.AddBufToSndList(null, 0xE008, sub, dev, false, true, true, ZoneSceneCommands.IsWireless(type), DevicestrIP))
                return false;
            foreach (MS04Key key in MSKeys)
                if (key.ID > 0) key.Mode = CsConst.myReceiveTmp.myRevBuf[25 + key.ID - 1];
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>Reads the LED output mode of every channel into arayLEDOutputMode.</summary>
        public bool ReadLedOutputMode(byte SubnetID, byte DeviceID, int DeviceType)
        {
            if (!CsConst.mySends.AddBufToSndList(null, 0x1386, SubnetID, DeviceID, false, true, true, ZoneSceneCommands.IsWireless(DeviceType), DevicestrIP))
                return false;
            int count = DeviceTypeList.GetMaxValueFromPublicModeGroup(DeviceType);
            arayLEDOutputMode = new byte[count];
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayLEDOutputMode, 0, count);
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>Writes arayLEDOutputMode, one byte per channel.</summary>
        public bool SaveLedOutputMode(byte SubnetID, byte DeviceID, int DeviceType)
        {
            if (arayLEDOutputMode == null) return false;
            if (!CsConst.mySends.AddBufToSndList(arayLEDOutputMode, 0x1384, SubnetID, DeviceID, false, true, true, ZoneSceneCommands.IsWireless(DeviceType), DevicestrIP))
                return false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>
        /// Makes sure ChnList holds the channel; with ReadFromDevice its remark is read from the
        /// device found online by DIndex.
        /// </summary>
        public bool readChannelRemark(bool ReadFromDevice, int ChannelID)
        {
            return MHRCU.ReadChannelRemark(ref ChnList, DIndex, DevicestrIP, ReadFromDevice, ChannelID);
        }
    }
}
