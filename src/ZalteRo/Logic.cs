using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// Logic module: up to 12 logic blocks (MyDesign), each with its table remarks, pin tables
    /// and per-table commands. The sensors' own nested Logic classes (MSPU.Logic, MSW.Logic …)
    /// are a different thing and keep their names inside their classes.
    ///
    /// Opcodes, each read X beside its write X + 2 as the module's pin tables (0xDA18 / 0xDA1A,
    /// frmConnectLogicTable) and table commands (0xDA1C / 0xDA1E, UserControlDeviceControl):
    /// table IDs read 0xDA0C [block] -> [block, one byte per table, non-zero when the table is in
    /// use] (write 0xDA0E); block remark read 0xDA2C [0, block] -> [0, block, 20 bytes] (write 0xDA2E,
    /// UserControlDeviceControl / UserKeyControl, which number the block from 0); table remark
    /// read 0xDA14 [block, table] -> [block, table, 20 bytes] (write 0xDA16);
    /// pin table read 0xDA18 [0, block, table] -> [0, block, table, 50 bytes] (write 0xDA1A).
    /// </summary>
    [Serializable]
    public class Logic : RenvetoDeviceBackupAndRestore
    {
        public const int BlockCount = 12;
        public const int TableCount = 32;
        internal const int ReadTableIDsCmd = 0xDA0C;
        internal const int ReadDesignRemarkCmd = 0xDA2C;
        internal const int ReadTableRemarkCmd = 0xDA14;
        internal const int ReadTablePinsCmd = 0xDA18;

        [Serializable]
        public class LogicBlock
        {
            public string Remark;
            /// <summary>Remark of each table.</summary>
            public string[] Remarks;
            /// <summary>Commands of each table; null until read or edited.</summary>
            public List<UVCMD.ControlTargets>[] ArmCmds;
            /// <summary>Pin array (50 bytes) of each table.</summary>
            public List<byte[]> MyPins;
            /// <summary>Table IDs in use.</summary>
            public List<byte> TableIDs;

            public LogicBlock()
            {
                Remarks = new string[TableCount];
                ArmCmds = new List<UVCMD.ControlTargets>[TableCount];
                MyPins = new List<byte[]>();
                for (int i = 0; i < TableCount; i++) MyPins.Add(new byte[50]);
                TableIDs = new List<byte>();
            }
        }

        public LogicBlock[] MyDesign = new LogicBlock[BlockCount];
        public byte SubnetID { get { return bytSubnetID; } set { bytSubnetID = value; } }
        public byte DeviceID { get { return bytDeviceID; } set { bytDeviceID = value; } }

        private LogicBlock Block(int index)
        {
            if (MyDesign == null || MyDesign.Length <= index)
            {
                LogicBlock[] grown = new LogicBlock[Math.Max(BlockCount, index + 1)];
                if (MyDesign != null) Array.Copy(MyDesign, grown, MyDesign.Length);
                MyDesign = grown;
            }
            if (MyDesign[index] == null) MyDesign[index] = new LogicBlock();
            return MyDesign[index];
        }

        /// <summary>Reads the remark of block BlockIndex (0-based).</summary>
        public bool readDesignRemark(byte SubnetID, byte DeviceID, int BlockIndex)
        {
            byte[] buf = new byte[] { 0, (byte)BlockIndex };
            if (!CsConst.mySends.AddBufToSndList(buf, ReadDesignRemarkCmd, SubnetID, DeviceID, false, true, true, false, DevicestrIP))
                return false;
            byte[] remark = new byte[20];
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, remark, 0, 20);
            Block(BlockIndex).Remark = HDLPF.Byte2String(remark);
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>Reads which tables of block BlockIndex (0-based) are in use.</summary>
        public bool readDesignTableIDs(byte SubnetID, byte DeviceID, int BlockIndex, int DeviceType)
        {
            byte[] buf = new byte[] { (byte)(BlockIndex + 1) };
            if (!CsConst.mySends.AddBufToSndList(buf, ReadTableIDsCmd, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                return false;
            LogicBlock block = Block(BlockIndex);
            block.TableIDs = new List<byte>();
            for (int i = 0; i < TableCount; i++)
                if (CsConst.myReceiveTmp.myRevBuf[26 + i] != 0) block.TableIDs.Add((byte)(i + 1));
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        /// <summary>Reads the remarks of every table of block BlockIndex (0-based).</summary>
        public bool readTableRemark(byte SubnetID, byte DeviceID, int BlockIndex, int DeviceType)
        {
            LogicBlock block = Block(BlockIndex);
            if (block.Remarks == null || block.Remarks.Length != TableCount) block.Remarks = new string[TableCount];
            for (int t = 0; t < TableCount; t++)
            {
                byte[] buf = new byte[] { (byte)(BlockIndex + 1), (byte)(t + 1) };
                if (!CsConst.mySends.AddBufToSndList(buf, ReadTableRemarkCmd, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    return false;
                byte[] remark = new byte[20];
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, 27, remark, 0, 20);
                block.Remarks[t] = HDLPF.Byte2String(remark);
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        /// <summary>Reads the pin array of table TableIndex of block BlockIndex (both 0-based), as frmConnectLogicTable writes it.</summary>
        public bool readTablePins(byte SubnetID, byte DeviceID, int BlockIndex, int TableIndex)
        {
            byte[] buf = new byte[] { 0, (byte)(BlockIndex + 1), (byte)(TableIndex + 1) };
            if (!CsConst.mySends.AddBufToSndList(buf, ReadTablePinsCmd, SubnetID, DeviceID, false, true, true, false, DevicestrIP))
                return false;
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 28, Block(BlockIndex).MyPins[TableIndex], 0, 50);
            HDLUDP.TimeBetwnNext(20);
            return true;
        }
    }
}
