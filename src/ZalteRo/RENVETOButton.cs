using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// One key of a panel, dry contact or receiver: its ID, mode, remark, delay, dimming flags and
    /// the targets it sends. The bus methods use the key commands of the panels: 0xE004/0xE006 the
    /// key remark (key ID, then 20 bytes of text), 0xE000/0xE002 one key target (key ID, target
    /// ID, then type, subnet, device and four parameters). For wireless receivers the address block
    /// follows as the last request byte, as their own reads send it.
    /// </summary>
    [Serializable]
    public class RENVETOButton
    {
        public byte ID;
        public byte Mode;
        public string Remark = "";
        public int Delay;
        public byte IsDimmer;
        public byte SaveDimmer;
        public bool isSaveRemark;
        public byte IsLEDON;
        public byte bytMutex;
        public byte byteLink;
        public byte[] curStatus;
        public byte[] m_bytModel2 = new byte[4];
        public byte[] bytWithLogicOrNot2 = new byte[4];
        public List<UVCMD.ControlTargets> KeyTargets = new List<UVCMD.ControlTargets>();

        private const int ReadTargetCmd = 0xE000;
        private const int WriteTargetCmd = 0xE002;
        private const int ReadRemarkCmd = 0xE004;
        private const int WriteRemarkCmd = 0xE006;

        /// <summary>
        /// Target slots a key of the given mode holds: none for mode 0, one for the single-target
        /// modes, 99/98/49 for the multi-target modes (the slot counts the panels read by mode).
        /// </summary>
        public static int TargetCountOfMode(byte mode)
        {
            switch (mode)
            {
                case 0: return 0;
                case 1: case 2: case 3: case 6: case 10: return 1;
                case 4: case 5: case 7: case 13: return 0x63;
                case 11: return 0x62;
                case 14: case 16: case 17: return 0x31;
            }
            return 0;
        }

        /// <summary>Modes whose second target group lies in slots 50 to 98.</summary>
        private static bool HasSecondGroup(byte mode)
        {
            return new byte[] { 9, 10, 11, 14, 16, 17, 20 }.Contains(mode);
        }

        private static bool HasAddressBlock(int DeviceType)
        {
            return WireLessReceiverTypeList.RENVETOWireLessReceiverTypeList.Contains(DeviceType)
                || WireLessReceiverTypeList.RENVETOWireLessReceiverTypeListSpecial2000.Contains(DeviceType);
        }

        private static byte[] WithBlock(byte[] data, int DeviceType, int AddressID)
        {
            if (!HasAddressBlock(DeviceType)) return data;
            byte[] result = new byte[data.Length + 1];
            data.CopyTo(result, 0);
            result[data.Length] = (byte)AddressID;
            return result;
        }

        private static bool IsWireless(int DeviceType)
        {
            return CsConst.minAllWirelessDeviceType.Contains(DeviceType);
        }

        /// <summary>Reads the remark of this key.</summary>
        public bool ReadButtonRemark(byte SubnetID, byte DeviceID, int DeviceType, bool isShowTimeout, int AddressID, string strIP)
        {
            byte[] data = WithBlock(new byte[] { ID }, DeviceType, AddressID);
            CsConst.IsCheckParam1 = true; CsConst.bytParam1 = ID;
            bool ok = CsConst.mySends.AddBufToSndList(data, ReadRemarkCmd, SubnetID, DeviceID, false, isShowTimeout, true, IsWireless(DeviceType), strIP);
            CsConst.IsCheckParam1 = false;
            if (!ok) return false;
            byte[] text = new byte[20];
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 26, text, 0, 20);
            Remark = HDLPF.Byte2String(text);
            isSaveRemark = false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>Writes the remark of this key (cut to 20 bytes).</summary>
        public bool ModifyButtonRemark(byte SubnetID, byte DeviceID, int DeviceType, bool isShowTimeout, int AddressID, string strIP)
        {
            byte[] data = new byte[21];
            data[0] = ID;
            byte[] text = HDLUDP.StringToByte(Remark ?? "");
            Array.Copy(text, 0, data, 1, Math.Min(20, text.Length));
            data = WithBlock(data, DeviceType, AddressID);
            if (!CsConst.mySends.AddBufToSndList(data, WriteRemarkCmd, SubnetID, DeviceID, false, isShowTimeout, true, IsWireless(DeviceType), strIP))
                return false;
            isSaveRemark = false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>Reads one target slot of this key; null when the device does not answer.</summary>
        private UVCMD.ControlTargets ReadOneTarget(byte SubnetID, byte DeviceID, int DeviceType, bool isShowTimeout, int AddressID, byte TargetID, string strIP)
        {
            byte[] data = WithBlock(new byte[] { ID, TargetID }, DeviceType, AddressID);
            CsConst.IsCheckParam2 = true; CsConst.bytParam1 = ID; CsConst.bytParam2 = TargetID;
            bool ok = CsConst.mySends.AddBufToSndList(data, ReadTargetCmd, SubnetID, DeviceID, false, isShowTimeout, true, IsWireless(DeviceType), strIP);
            CsConst.IsCheckParam2 = false;
            if (!ok) return null;
            byte[] buf = CsConst.myReceiveTmp.myRevBuf;
            UVCMD.ControlTargets target = new UVCMD.ControlTargets();
            target.ID = TargetID;
            target.Type = buf[27];
            target.SubnetID = buf[28];
            target.DeviceID = buf[29];
            target.Param1 = buf[30];
            target.Param2 = buf[31];
            target.Param3 = buf[32];
            target.Param4 = buf[33];
            HDLUDP.TimeBetwnNext(20);
            return target;
        }

        private void PutTarget(UVCMD.ControlTargets target)
        {
            if (KeyTargets == null) KeyTargets = new List<UVCMD.ControlTargets>();
            int index = KeyTargets.FindIndex(P => P.ID == target.ID);
            if (index >= 0) KeyTargets[index] = target;
            else KeyTargets.Add(target);
        }

        /// <summary>Reads the target slots 1 to MaxLength of this key into KeyTargets.</summary>
        public bool readTargetInfo(byte SubnetID, byte DeviceID, int DeviceType, bool isShowTimeout, int AddressID, int MaxLength, string strIP)
        {
            for (int i = 1; i <= MaxLength; i++)
            {
                UVCMD.ControlTargets target = ReadOneTarget(SubnetID, DeviceID, DeviceType, isShowTimeout, AddressID, (byte)i, strIP);
                if (target == null) return false;
                PutTarget(target);
            }
            return true;
        }

        /// <summary>Writes every target of this key, slot by slot.</summary>
        public bool SaveTargetInfo(byte SubnetID, byte DeviceID, int DeviceType, bool isShowTimeout, int AddressID, string strIP)
        {
            if (KeyTargets == null) return true;
            foreach (UVCMD.ControlTargets target in KeyTargets)
            {
                byte[] data = WithBlock(new byte[] { ID, target.ID, target.Type, target.SubnetID, target.DeviceID,
                                                     target.Param1, target.Param2, target.Param3, target.Param4 }, DeviceType, AddressID);
                CsConst.IsCheckParam2 = true; CsConst.bytParam1 = ID; CsConst.bytParam2 = target.ID;
                bool ok = CsConst.mySends.AddBufToSndList(data, WriteTargetCmd, SubnetID, DeviceID, false, isShowTimeout, true, IsWireless(DeviceType), strIP);
                CsConst.IsCheckParam2 = false;
                if (!ok) return false;
                target.isSave = false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        /// <summary>Slot numbers a key of this mode holds (with the second group 50-98 where the mode has it).</summary>
        private IEnumerable<byte> SlotsOfMode()
        {
            int count = TargetCountOfMode(Mode);
            for (int i = 1; i <= count; i++) yield return (byte)i;
            if (HasSecondGroup(Mode) && count < 50)
                for (int i = 50; i <= 98; i++) yield return (byte)i;
        }

        /// <summary>
        /// Reads the remark of this key and the targets its mode holds (KeyTargets is refilled).
        /// </summary>
        public bool ReadButtonRemarkAndCMDFromDevice(byte SubnetID, byte DeviceID, int DeviceType, bool isShowTimeout, int AddressID, string strIP)
        {
            if (!ReadButtonRemark(SubnetID, DeviceID, DeviceType, isShowTimeout, AddressID, strIP)) return false;
            List<UVCMD.ControlTargets> targets = new List<UVCMD.ControlTargets>();
            foreach (byte slot in SlotsOfMode())
            {
                UVCMD.ControlTargets target = ReadOneTarget(SubnetID, DeviceID, DeviceType, isShowTimeout, AddressID, slot, strIP);
                if (target == null) return false;
                targets.Add(target);
            }
            KeyTargets = targets;
            return true;
        }

        /// <summary>Writes the remark and all targets of this key.</summary>
        public bool UploadButtonRemarkAndCMDToDevice(byte SubnetID, byte DeviceID, int DeviceType, int AddressID, string strIP)
        {
            if (!ModifyButtonRemark(SubnetID, DeviceID, DeviceType, true, AddressID, strIP)) return false;
            return SaveTargetInfo(SubnetID, DeviceID, DeviceType, true, AddressID, strIP);
        }

        /// <summary>
        /// Reads the targets this key's mode holds from the device into KeyTargets (the same list
        /// object, so holders of it see them), without timeout messages, to find free slots. The
        /// device's gateway IP is taken from the panel with index DIndex.
        /// </summary>
        public void BackGroundCheckValidTargets(byte SubnetID, byte DeviceID, int DeviceType, int DIndex)
        {
            string strIP = null;
            Panel panel = CsConst.myPanels == null ? null : CsConst.myPanels.FirstOrDefault(P => P.DIndex == DIndex);
            if (panel != null) strIP = panel.DevicestrIP;
            else
            {
                EnviroPanel enviro = CsConst.myEnviroPanels == null ? null : CsConst.myEnviroPanels.FirstOrDefault(P => P.DIndex == DIndex);
                if (enviro != null) strIP = enviro.DevicestrIP;
            }
            if (KeyTargets == null) KeyTargets = new List<UVCMD.ControlTargets>();
            foreach (byte slot in SlotsOfMode())
            {
                UVCMD.ControlTargets target = ReadOneTarget(SubnetID, DeviceID, DeviceType, false, 0, slot, strIP);
                if (target == null) return;
                PutTarget(target);
            }
        }
    }
}
