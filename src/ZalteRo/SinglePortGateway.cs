/*
 * Holds the settings of one gateway port and reads or writes them on a device. Each call sends a
 * short payload through CsConst.mySends.AddBufToSndList, and reads then copy fixed offsets out of
 * the shared receive buffer CsConst.myReceiveTmp.myRevBuf. Reads use command 0x1384 with the port
 * and a selector or filter number. Writes use 0x1382 with the same leading bytes followed by the
 * values, so each read fills the fields its matching write sends back. Every call swallows
 * exceptions: a failed read leaves the fields unchanged and a failed write returns false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ZalteRo
{
    /// <summary>
    /// Marked serializable because SixPortGateway, which is also serializable, keeps lists of these
    /// objects.
    /// </summary>
    [Serializable]
    public class SinglePortGateway
    {

        /// <summary>
        /// Port index sent as the first payload byte; SixPortGateway sets it from its loop counter
        /// before reading.
        /// </summary>
        public byte bPort;
        /// <summary>
        /// Filled from response bytes 27 and 28 of the selector-1 read and sent back after selector
        /// 1 in the matching write.
        /// </summary>
        public byte bStartDeviceNum;
        public byte bEndDeviceNum;
        /// <summary>
        /// Filled, together with bFilterEnable, from response bytes 27 and 28 of the selector-0
        /// read.
        /// </summary>
        public byte bPortEnable;

        public byte bFilterEnable;
        /// <summary>
        /// Flow values from a 0x1380 read; each is built from a two-byte pair of the reply, high
        /// byte first, and then cast to byte.
        /// </summary>
        public byte bPortFlowInteger;
        public byte bPortFlowDouble;
        /// <summary>
        /// Null until a filter download assigns a list; it then holds one entry per filter number
        /// read for this port.
        /// </summary>
        public List<FilterInfo> myFilterInfo;

        /// <summary>
        /// One filter slot of a port; bFilterNO is taken from the device reply, not from the number
        /// that was requested.
        /// </summary>
        [Serializable]
        public class FilterInfo
        {
            public byte bFilterNO;
            public byte bFilterDeviceNum;
            public byte bOperationCodeHigh;
            public byte bOperationCodeLow;

            /// <summary>
            /// 读取端口过滤器信息
            /// </summary>
            /// <param name="SubNetID"></param>
            /// <param name="DeviceID"></param>
            /// <param name="Port"></param>
            /// <param name="FilterNO"></param>
            public void ReadPortFilterInfo(byte SubNetID, byte DeviceID, byte Port, byte FilterNO, int DeviceType, string strIP)
            {
                // The payload is the port followed by the filter number; on success the four
                // filter bytes sit at response offsets 26 to 29.
                try
                {
                    byte[] MyMb = new byte[] { Port, FilterNO };
                    if (CsConst.mySends.AddBufToSndList(MyMb, 0X1384, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP))
                    {
                        this.bFilterNO = CsConst.myReceiveTmp.myRevBuf[26];
                        this.bFilterDeviceNum = CsConst.myReceiveTmp.myRevBuf[27];
                        this.bOperationCodeHigh = CsConst.myReceiveTmp.myRevBuf[28];
                        this.bOperationCodeLow = CsConst.myReceiveTmp.myRevBuf[29];
                        // Pauses 50 ms before the caller sends its next request.
                        HDLUDP.TimeBetwnNext(50);
                    }
                }
                catch { }
            }

            /// <summary>
            /// 修改端口过滤器信息
            /// </summary>
            /// <param name="SubNetID"></param>
            /// <param name="DeviceID"></param>
            /// <param name="Port"></param>
            public bool ModifyPortFilterInfo(byte SubNetID, byte DeviceID, byte Port, int DeviceType, string strIP)
            {
                bool flag = false;
                try
                {
                    // The payload is the port, then the four values in the order the read took
                    // them from offsets 26 to 29, so a read followed by a write keeps the byte
                    // order.
                    byte[] MyMb = new byte[] { Port, this.bFilterNO, this.bFilterDeviceNum,
                        this.bOperationCodeHigh, this.bOperationCodeLow};
                    flag = CsConst.mySends.AddBufToSndList(MyMb, 0X1382,
                       SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP);
                }
                catch { return flag; }
                // True only when AddBufToSndList reported success; any exception yields false.
                return flag;
            }
        }

        /// <summary>
        /// 读取端口和过滤器启用信息
        /// </summary>
        /// <param name="SubNetID"></param>
        /// <param name="DeviceID"></param>
        /// <param name="Port"></param>
        public void ReadPortAndFilterEnable(byte SubNetID, byte DeviceID, byte Port, int DeviceType, string strIP)
        {
            try
            {
                // Selector 0 after the port asks for the enable pair, which comes back at offsets
                // 27 and 28.
                byte[] MyMb = new byte[] { Port, 0 };
                if (CsConst.mySends.AddBufToSndList(MyMb, 0X1384, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP))
                {
                    this.bPortEnable = CsConst.myReceiveTmp.myRevBuf[27];
                    this.bFilterEnable = CsConst.myReceiveTmp.myRevBuf[28];
                    HDLUDP.TimeBetwnNext(50);
                 }
            }
            catch { }
        }

        /// <summary>
        /// 修改端口和过滤器启用信息
        /// </summary>
        /// <param name="SubNetID"></param>
        /// <param name="DeviceID"></param>
        /// <param name="Port"></param>
        public bool ModifyPortAndFilterEnable(byte SubNetID, byte DeviceID, byte Port, int DeviceType, string strIP)
        {
            bool flag = false;
            try
            {
                // Write layout: port, selector 0, the two enable bytes and a trailing zero.
                byte[] MyMb = new byte[] { Port, 0, this.bPortEnable, this.bFilterEnable, 0 };
                flag = CsConst.mySends.AddBufToSndList(MyMb, 0X1382,
                   SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP);
            }
            catch { return flag; }
            return flag;
        }

        /// <summary>
        /// 读取开始和结束设备编号
        /// </summary>
        /// <param name="SubNetID"></param>
        /// <param name="DeviceID"></param>
        /// <param name="Port"></param>
        public void ReadStartAndEndDevicesNumber(byte SubNetID, byte DeviceID, byte Port, int DeviceType, string strIP)
        {
            try
            {
                // Selector 1 asks for the start and end device numbers instead of the enable pair.
                byte[] MyMb = new byte[] { Port, 1 };
                if (CsConst.mySends.AddBufToSndList(MyMb, 0X1384, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP))
                {
                    this.bStartDeviceNum = CsConst.myReceiveTmp.myRevBuf[27];
                    this.bEndDeviceNum = CsConst.myReceiveTmp.myRevBuf[28];
                    HDLUDP.TimeBetwnNext(50);
                }
            }
            catch { }
        }

        /// <summary>
        /// 修改开始和结束设备编号
        /// </summary>
        /// <param name="SubNetID"></param>
        /// <param name="DeviceID"></param>
        /// <param name="Port"></param>
        public bool ModifyStartAndEndDevicesNumber(byte SubNetID, byte DeviceID, byte Port, int DeviceType, string strIP)
        {
            bool flag = false;
            try
            {
                // Same five-byte layout as the enable write, but with selector 1 and the start and
                // end numbers as the values.
                byte[] MyMb = new byte[] { Port, 1, this.bStartDeviceNum, this.bEndDeviceNum, 0 };
                flag = CsConst.mySends.AddBufToSndList(MyMb, 0X1382,
                   SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP);
            }
            catch { return flag; }
            return flag;
        }

        /// <summary>
        /// 读取端口流量
        /// </summary>
        /// <param name="SubNetID"></param>
        /// <param name="DeviceID"></param>
        /// <param name="Port"></param>
        public void ReadPortFlow(byte SubNetID, byte DeviceID, byte Port, int DeviceType, string strIP)
        {
            try
            {
                byte[] MyMb = new byte[] { Port, 0 };
                // Uses 0x1380 rather than 0x1384; the reply carries two byte pairs at offsets 27
                // to 30.
                if (CsConst.mySends.AddBufToSndList(MyMb, 0X1380, SubNetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), strIP))
                {
                    this.bPortFlowInteger = (byte)(CsConst.myReceiveTmp.myRevBuf[27] * 256 + CsConst.myReceiveTmp.myRevBuf[28]);
                    this.bPortFlowDouble = (byte)(CsConst.myReceiveTmp.myRevBuf[29] * 256 + CsConst.myReceiveTmp.myRevBuf[30]);
                    // Clears the receive buffer and waits 300 ms, a longer pause than the 50 ms
                    // the other reads use.
                    HDLPF.InitialBufferAndWait300Mseconds();
                }
            }
            catch { }
        }
    }
}
