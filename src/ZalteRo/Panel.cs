using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Base of the key panels (card readers, doorbells, hotel AC panels, wireless receivers, …): a
    /// device model, not a WinForms control. It holds the keys with their modes, remarks and
    /// targets, the indicator colours and balance, the screen settings, the AC settings and the
    /// panel pictures. Keys are read and written with the panel key commands: 0xE008/0xE00A all
    /// key modes, 0xE004/0xE006 one key's remark.
    /// </summary>
    [Serializable]
    public class Panel : RenvetoDeviceBackupAndRestore
    {
        public int DIndex;
        /// <summary>"subnet-device\remark"</summary>
        public string DeviceName = "";
        public byte Backlight;
        public byte Ledlight;
        public byte IRON;
        public byte bytTempType;
        public byte[] arayKeyMode;
        public byte[] arayButtonColor;
        public byte[] arayButtonBalance;
        public byte[] arayButtonSensitiVity;
        public byte[] IconOFF;
        public byte[] IconON;
        public bool[] blIconEnable;
        public List<RENVETOButton> PanelKey = new List<RENVETOButton>();
        public DLP.MusicTargets NormalPanelMusic = new DLP.MusicTargets();
        public List<IconInfo> myIconInfo;
        public ACSetting DLPAC;
        public ZalteRo.OtherInfo otherInfo;
        public bool[] MyRead2UpFlags = new bool[20];

        /// <summary>One picture stored on the panel: its address, size, pixel data and state.</summary>
        [Serializable]
        public class IconInfo
        {
            public byte bytType;
            public long IconAddress;
            public int Width;
            public int Height;
            public byte[] ImageData;
            public bool isSelected;
            public bool isUpload;
        }

        /// <summary>Screen settings of a panel.</summary>
        [Serializable]
        public class OtherInfo : ZalteRo.OtherInfo
        {
        }

        /// <summary>Subnet ID from DeviceName, else bytSubnetID.</summary>
        public byte SubnetID
        {
            get
            {
                byte sub, dev;
                return ParseAddress(out sub, out dev) ? sub : bytSubnetID;
            }
        }

        /// <summary>Device ID from DeviceName, else bytDeviceID.</summary>
        public byte DeviceID
        {
            get
            {
                byte sub, dev;
                return ParseAddress(out sub, out dev) ? dev : bytDeviceID;
            }
        }

        private bool ParseAddress(out byte sub, out byte dev)
        {
            sub = 0; dev = 0;
            if (string.IsNullOrEmpty(DeviceName)) return false;
            string[] address = DeviceName.Split('\\')[0].Trim().Split('-');
            return address.Length >= 2 && byte.TryParse(address[0], out sub) && byte.TryParse(address[1], out dev);
        }

        /// <summary>Device type of this panel: from the online list by DIndex, else from the offline data.</summary>
        protected int PanelDeviceType()
        {
            DevOnLine online = CsConst.myOnlines == null ? null : CsConst.myOnlines.FirstOrDefault(P => P.intDIndex == DIndex);
            if (online != null) return online.DeviceType;
            RenvetoDeviceBackupAndRestore offline = CsConst.myOFFlineData == null ? null : CsConst.myOFFlineData.FirstOrDefault(P => P.intOFFlineDeviceIndex == DIndex);
            if (offline != null) return offline.intDeviceType;
            return intDeviceType;
        }

        /// <summary>
        /// Sets up the empty buffers of a new panel: key list, picture list, screen and AC
        /// settings, and clears the read flags.
        /// </summary>
        public virtual void ReadDefaultInfo()
        {
            if (PanelKey == null) PanelKey = new List<RENVETOButton>();
            if (myIconInfo == null) myIconInfo = new List<IconInfo>();
            if (otherInfo == null) otherInfo = new OtherInfo();
            if (DLPAC == null) DLPAC = new ACSetting();
            MyRead2UpFlags = new bool[20];
        }

        private RENVETOButton KeyOf(int keyID, bool isAddNewKey)
        {
            if (PanelKey == null) PanelKey = new List<RENVETOButton>();
            RENVETOButton key = PanelKey.FirstOrDefault(P => P.ID == keyID);
            if (key == null && isAddNewKey)
            {
                key = new RENVETOButton();
                key.ID = (byte)keyID;
                key.KeyTargets = new List<UVCMD.ControlTargets>();
                if (arayKeyMode != null && keyID >= 1 && keyID <= arayKeyMode.Length) key.Mode = arayKeyMode[keyID - 1];
                PanelKey.Add(key);
                PanelKey.Sort((a, b) => a.ID.CompareTo(b.ID));
            }
            return key;
        }

        /// <summary>
        /// Reads the modes of all keys (0xE008, one byte per key from reply offset 25) into
        /// arayKeyMode and the key list, adding the keys not there yet, in ID order.
        /// </summary>
        public bool ReadButtonModeFrmDeviceToBuf()
        {
            int deviceType = PanelDeviceType();
            int maxNum = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
            if (maxNum <= 0) return false;
            if (!CsConst.mySends.AddBufToSndList(null, 0xE008, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                return false;
            arayKeyMode = new byte[maxNum];
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, arayKeyMode, 0, maxNum);
            for (int i = 1; i <= maxNum; i++)
            {
                KeyOf(i, true).Mode = arayKeyMode[i - 1];
            }
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>Writes the modes of all keys (0xE00A, one byte per key in ID order).</summary>
        public bool SaveButtonModeToDeviceFrmBuf()
        {
            int deviceType = PanelDeviceType();
            int maxNum = DeviceTypeList.GetMaxValueFromPublicModeGroup(deviceType);
            if (maxNum <= 0) return false;
            byte[] modes = new byte[maxNum];
            if (arayKeyMode != null) Array.Copy(arayKeyMode, modes, Math.Min(maxNum, arayKeyMode.Length));
            if (PanelKey != null)
            {
                foreach (RENVETOButton key in PanelKey)
                {
                    if (key.ID >= 1 && key.ID <= maxNum) modes[key.ID - 1] = key.Mode;
                }
            }
            if (!CsConst.mySends.AddBufToSndList(modes, 0xE00A, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP))
                return false;
            arayKeyMode = modes;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>
        /// Reads the remark of one key (0xE004; the reply echoes the key at offset 25, the 20
        /// bytes of text follow). A key not in the list is added when isAddNewKey is set, with its
        /// mode from the last mode read.
        /// </summary>
        public bool readButtonRemark(bool isShowTimeout, bool isAddNewKey, int keyID)
        {
            int deviceType = PanelDeviceType();
            CsConst.IsCheckParam1 = true; CsConst.bytParam1 = (byte)keyID;
            bool ok = CsConst.mySends.AddBufToSndList(new byte[] { (byte)keyID }, 0xE004, SubnetID, DeviceID, false, isShowTimeout, true, CsConst.minAllWirelessDeviceType.Contains(deviceType), DevicestrIP);
            CsConst.IsCheckParam1 = false;
            if (!ok) return false;
            byte[] text = new byte[20];
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, text, 0, 20);
            RENVETOButton key = KeyOf(keyID, isAddNewKey);
            if (key != null)
            {
                key.Remark = HDLPF.Byte2String(text);
                key.isSaveRemark = false;
            }
            HDLUDP.TimeBetwnNext(20);
            return true;
        }
    }
}
