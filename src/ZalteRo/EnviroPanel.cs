using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Colour scene panel (CsConst.myEnviroPanels). Its screen has TotalPages pages; each icon on a
    /// page has an icon ID. Icons 3 to 38 (3 to 62 on 60-button types) are keys, key ID = icon ID
    /// minus 2; the AC, floor-heating and music icon ranges follow. The address methods without
    /// subnet/device use the address given to the last ReadColorPagesCount or
    /// ReadColorPagesInformation.
    /// </summary>
    [Serializable]
    public class EnviroPanel : RenvetoDeviceBackupAndRestore
    {
        /// <summary>Reads the panel style; the number of pages follows from it.</summary>
        public const int ReadStyleOpcode = 0x19BA;
        /// <summary>Reads the icon IDs of a page; payload the 0-based page.</summary>
        public const int ReadPageIconsOpcode = 0x19C2;
        /// <summary>Reads a key remark; payload the key ID.</summary>
        public const int ReadRemarkOpcode = 0xE004;
        /// <summary>Reads all key modes.</summary>
        public const int ReadModesOpcode = 0xE008;
        /// <summary>Writes all key modes.</summary>
        public const int ModifyModesOpcode = 0xE00A;
        /// <summary>Reads one key target; payload key ID and target ID.</summary>
        public const int ReadTargetOpcode = 0xE000;
        /// <summary>Icon positions on one page.</summary>
        public const int IconsPerPage = 16;
        /// <summary>Targets read per key.</summary>
        public const int TargetsPerKey = 16;

        [Serializable]
        public class PicInfo
        {
            public byte Type;
            public long picAddress;
            public byte[] arayPic;
        }

        /// <summary>One icon on a page: its ID, its 1-based page and its 1-based position there.</summary>
        [Serializable]
        public class PageIcon
        {
            public byte IconID;
            public byte PageID;
            public byte Index;
        }

        /// <summary>A key of the panel: a button that also knows where its icon sits.</summary>
        [Serializable]
        public class EnviroKey : RENVETOButton
        {
            public byte PageID;
            public byte IconID;
            /// <summary>The scene the key runs is numbered as the key.</summary>
            public byte bytSceneID { get { return (byte)ID; } }
        }

        public int DIndex;
        public int viewDIndex;
        public string DeviceName;
        public int TotalPages;
        public List<PageIcon> IconsInPage = new List<PageIcon>();
        public List<EnviroKey> MyKeys = new List<EnviroKey>();
        public List<EnviroAc> MyAC = new List<EnviroAc>();
        public List<EnviroFH> MyHeat = new List<EnviroFH>();
        public List<EnviroMusic> MyMusic = new List<EnviroMusic>();
        public List<PicInfo> myPicInfo = new List<PicInfo>();

        /// <summary>
        /// Empty keys, icons and pictures, and nine AC, floor-heating and music pages (IDs 0 to 8,
        /// one per icon of each range).
        /// </summary>
        public void ReadDefaultInfo()
        {
            TotalPages = 0;
            IconsInPage = new List<PageIcon>();
            MyKeys = new List<EnviroKey>();
            myPicInfo = new List<PicInfo>();
            MyAC = new List<EnviroAc>();
            MyHeat = new List<EnviroFH>();
            MyMusic = new List<EnviroMusic>();
            for (byte i = 0; i < ColorDLP.PageCount; i++)
            {
                MyAC.Add(new EnviroAc { ID = i });
                MyHeat.Add(new EnviroFH { ID = i });
                MyMusic.Add(new EnviroMusic { ID = i });
            }
        }

        bool IsWireless()
        {
            return CsConst.minAllWirelessDeviceType.Contains(intDeviceType);
        }

        /// <summary>
        /// Pages a panel style shows, as the style editor lays them out: most styles have one
        /// page, some two, three or four.
        /// </summary>
        public static int PagesOfStyle(byte bytStyle)
        {
            byte[] two = { 11, 12, 22, 23, 24, 27, 35, 36, 40, 42, 50, 53, 54, 55, 56, 57, 58, 61, 66, 67, 68, 69, 70, 78, 80, 81, 84, 88, 89, 90, 91, 93, 94, 96, 97, 98, 101, 102 };
            byte[] three = { 82, 86, 87, 92, 95, 105, 106 };
            byte[] four = { 72, 73, 74, 75, 76 };
            if (four.Contains(bytStyle)) return 4;
            if (three.Contains(bytStyle)) return 3;
            if (two.Contains(bytStyle)) return 2;
            return 1;
        }

        /// <summary>
        /// Reads the panel style of bytSubID/bytDevID and sets TotalPages from it. Keeps the
        /// address for the later reads.
        /// </summary>
        public bool ReadColorPagesCount(byte bytSubID, byte bytDevID, int wdDeviceType)
        {
            bytSubnetID = bytSubID;
            bytDeviceID = bytDevID;
            intDeviceType = wdDeviceType;
            if (CsConst.mySends.AddBufToSndList(null, ReadStyleOpcode, bytSubnetID, bytDeviceID, false, true, true, IsWireless(), DevicestrIP))
            {
                TotalPages = PagesOfStyle(CsConst.myReceiveTmp.myRevBuf[25]);
                HDLUDP.TimeBetwnNext(20);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the icons of page PageID (1-based) into IconsInPage, replacing what was held for
        /// that page. Position i of the reply (from byte 26, after the echoed page) is the icon ID
        /// at Index i + 1; 0 marks an empty position.
        /// </summary>
        public bool ReadOnePageInfo(byte PageID)
        {
            if (PageID == 0) return false;
            if (IconsInPage == null) IconsInPage = new List<PageIcon>();
            if (CsConst.mySends.AddBufToSndList(new byte[] { (byte)(PageID - 1) }, ReadPageIconsOpcode, bytSubnetID, bytDeviceID, false, true, true, IsWireless(), DevicestrIP))
            {
                IconsInPage.RemoveAll(P => P.PageID == PageID);
                for (int i = 0; i < IconsPerPage; i++)
                {
                    byte bytIcon = CsConst.myReceiveTmp.myRevBuf[26 + i];
                    if (bytIcon == 0) continue;
                    IconsInPage.Add(new PageIcon { IconID = bytIcon, PageID = PageID, Index = (byte)(i + 1) });
                }
                HDLUDP.TimeBetwnNext(20);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the page count and the icons of every page; then, as asked, the key remarks
        /// (with their targets when blnReadTargets) and the key modes.
        /// </summary>
        public bool ReadColorPagesInformation(byte bytSubID, byte bytDevID, int wdDeviceType, bool blnReadRemarks, bool blnReadIcons, bool blnReadModes)
        {
            if (!ReadColorPagesCount(bytSubID, bytDevID, wdDeviceType)) return false;
            if (blnReadIcons || blnReadRemarks)
            {
                IconsInPage = new List<PageIcon>();
                for (byte bytPage = 1; bytPage <= TotalPages; bytPage++)
                    if (!ReadOnePageInfo(bytPage)) return false;
            }
            if (blnReadRemarks && !readButtonRemark(false)) return false;
            if (blnReadModes && !readButtonModeFromDevice()) return false;
            return true;
        }

        /// <summary>Highest key icon ID of this panel type.</summary>
        byte MaxKeyIcon()
        {
            return EnviroNewDeviceTypeList.EnviroPanelHas60Buttons.Contains(intDeviceType) ? (byte)62 : (byte)38;
        }

        /// <summary>
        /// Reads the remark of key bytKeyID (and its targets when blnReadTargets) into MyKeys,
        /// adding the key when it is new. blnReadRemark false keeps a remark already held.
        /// </summary>
        public bool readButtonRemark(bool blnReadRemark, bool blnReadTargets, int bytKeyID)
        {
            if (MyKeys == null) MyKeys = new List<EnviroKey>();
            EnviroKey oKey = MyKeys.FirstOrDefault(P => P.ID == bytKeyID);
            if (oKey == null)
            {
                oKey = new EnviroKey();
                oKey.ID = (byte)bytKeyID;
                oKey.IconID = (byte)(bytKeyID + 2);
                PageIcon oIcon = IconsInPage == null ? null : IconsInPage.FirstOrDefault(P => P.IconID == oKey.IconID);
                if (oIcon != null) oKey.PageID = oIcon.PageID;
                MyKeys.Add(oKey);
            }
            if (blnReadRemark || oKey.Remark == null)
            {
                if (CsConst.mySends.AddBufToSndList(new byte[] { (byte)bytKeyID }, ReadRemarkOpcode, bytSubnetID, bytDeviceID, false, true, true, IsWireless(), DevicestrIP))
                {
                    // The reply echoes the key at 25; the 20 remark bytes follow.
                    byte[] arayRemark = new byte[20];
                    Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, arayRemark, 0, 20);
                    oKey.Remark = HDLPF.Byte2String(arayRemark);
                    HDLUDP.TimeBetwnNext(20);
                }
                else return false;
            }
            if (blnReadTargets)
            {
                oKey.KeyTargets = new List<UVCMD.ControlTargets>();
                for (byte j = 1; j <= TargetsPerKey; j++)
                {
                    if (CsConst.mySends.AddBufToSndList(new byte[] { (byte)bytKeyID, j }, ReadTargetOpcode, bytSubnetID, bytDeviceID, false, true, true, IsWireless(), DevicestrIP))
                    {
                        // The reply echoes key and target at 25 and 26.
                        byte[] buf = CsConst.myReceiveTmp.myRevBuf;
                        UVCMD.ControlTargets oTarget = new UVCMD.ControlTargets();
                        oTarget.ID = j;
                        oTarget.Type = buf[27];
                        oTarget.SubnetID = buf[28];
                        oTarget.DeviceID = buf[29];
                        oTarget.Param1 = buf[30];
                        oTarget.Param2 = buf[31];
                        oTarget.Param3 = buf[32];
                        oTarget.Param4 = buf[33];
                        oKey.KeyTargets.Add(oTarget);
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Reads the remark of every key icon held in IconsInPage, with its targets when
        /// blnReadTargets.
        /// </summary>
        public bool readButtonRemark(bool blnReadTargets)
        {
            if (IconsInPage == null) return true;
            byte bytMax = MaxKeyIcon();
            foreach (PageIcon oIcon in IconsInPage.ToList())
            {
                if (oIcon.IconID < 3 || oIcon.IconID > bytMax) continue;
                if (!readButtonRemark(true, blnReadTargets, oIcon.IconID - 2)) return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the mode of every key (one byte per key ID from 1, reply from byte 25) into the
        /// keys held in MyKeys.
        /// </summary>
        public bool readButtonModeFromDevice()
        {
            if (CsConst.mySends.AddBufToSndList(null, ReadModesOpcode, bytSubnetID, bytDeviceID, false, true, true, IsWireless(), DevicestrIP))
            {
                if (MyKeys != null)
                    foreach (EnviroKey oKey in MyKeys)
                        if (oKey.ID >= 1 && oKey.ID <= MaxKeyIcon() - 2)
                            oKey.Mode = CsConst.myReceiveTmp.myRevBuf[25 + oKey.ID - 1];
                HDLUDP.TimeBetwnNext(20);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the key modes into MyKeys, adding a key for every key ID the panel type has.
        /// </summary>
        public bool ReadButtonModeFrmDeviceToBuf()
        {
            if (MyKeys == null) MyKeys = new List<EnviroKey>();
            int intMax = MaxKeyIcon() - 2;
            for (int i = 1; i <= intMax; i++)
            {
                if (MyKeys.Any(P => P.ID == i)) continue;
                EnviroKey oKey = new EnviroKey();
                oKey.ID = (byte)i;
                oKey.IconID = (byte)(i + 2);
                PageIcon oIcon = IconsInPage == null ? null : IconsInPage.FirstOrDefault(P => P.IconID == oKey.IconID);
                if (oIcon != null) oKey.PageID = oIcon.PageID;
                MyKeys.Add(oKey);
            }
            MyKeys = MyKeys.OrderBy(P => P.ID).ToList();
            return readButtonModeFromDevice();
        }

        /// <summary>
        /// Writes the modes of all keys in one frame, one byte per key ID from 1; keys not held
        /// are sent as 0.
        /// </summary>
        public bool SaveButtonModeToDeviceFrmBuf()
        {
            byte[] arayModes = new byte[MaxKeyIcon() - 2];
            if (MyKeys != null)
                foreach (EnviroKey oKey in MyKeys)
                    if (oKey.ID >= 1 && oKey.ID <= arayModes.Length)
                        arayModes[oKey.ID - 1] = oKey.Mode;
            if (CsConst.mySends.AddBufToSndList(arayModes, ModifyModesOpcode, bytSubnetID, bytDeviceID, false, true, true, IsWireless(), DevicestrIP))
            {
                HDLUDP.TimeBetwnNext(20);
                return true;
            }
            return false;
        }
    }
}
