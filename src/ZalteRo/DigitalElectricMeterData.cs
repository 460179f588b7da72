using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZalteRo
{
    /// <summary>
    /// Data of one digital electric meter as FrmDigitalElectricMeter shows and edits it: the live
    /// state (voltage, current, power, power factor, energy, frequency, maximum energy value), the
    /// system time, the energy history and the logic blocks. The byte arrays keep the device's
    /// payload layout; the form reads fixed offsets from them.
    /// Bus: state 0x1E40 (reply 94 bytes: voltage 12, current 12, power 24, power factor 12,
    /// energy 28, frequency 4, maximum 2), maximum energy value read 0x1E44 / write 0x1E46,
    /// logic block read 0x1E48 / write 0x1E4A (payload starts with the block number), energy
    /// history 0x1E4C, system time read 0xDA00 / write 0xDA02 as the other time-keeping devices,
    /// a logic's targets read 0xE000 / write 0xE002 as the multi-sensor's (table, slot, then type,
    /// subnet, device and four parameters; table = logic number, + 24 for the false targets).
    /// </summary>
    [Serializable]
    public class DigitalElectricMeterData
    {
        public const int LogicCount = 24;
        public const int RemarkLength = 20;
        /// <summary>Target slots of each logic's true and false lists (the target form's rows).</summary>
        public const int TargetCount = 20;

        public string DevicestrIP = "";
        public byte[] VoltageAry = new byte[12];
        public byte[] AmpereAry = new byte[12];
        public byte[] WattAry = new byte[24];
        public byte[] ThePowerFactorAry = new byte[12];
        public byte[] ElectricityAry = new byte[28];
        public byte[] PowerFrequencyAry = new byte[4];
        public byte[] MaximumElectricalValueAry = new byte[2];
        public byte[] DateTimeAry = new byte[10];
        /// <summary>One flag per page of the form, set when that page was read from the device.</summary>
        public bool[] MyRead2UpFlags = new bool[6];
        public List<LogicInfo> myLogicInfo = new List<LogicInfo>();
        public List<LogicCondition> myLogicCondition = new List<LogicCondition>();

        /// <summary>Enable flag and remark of one logic block.</summary>
        [Serializable]
        public class LogicInfo
        {
            public byte ID;
            public byte Enable;
            public string Remark = "";
            public bool isSave;
            /// <summary>Targets run when the logic turns true / false (FrmTargetFor12In1).</summary>
            public List<UVCMD.ControlTargets> TrueTargets = new List<UVCMD.ControlTargets>();
            public List<UVCMD.ControlTargets> FalseTargets = new List<UVCMD.ControlTargets>();
        }

        /// <summary>Conditions of one logic block, in the order they travel on the bus.</summary>
        [Serializable]
        public class LogicCondition
        {
            public bool isAPhaseV, isBPhaseV, isCPhaseV;
            public int intAV1, intAV2, intBV1, intBV2, intCV1, intCV2;
            public bool isAPhaseC, isBPhaseC, isCPhaseC;
            /// <summary>Current bounds in tenths of an ampere (tens box * 10 + units box).</summary>
            public int intAC1, intAC2, intBC1, intBC2, intCC1, intCC2;
            public byte bytLoad;
            public byte byteLoadValue;
            public byte byeLoadPercent = 1;
            public byte bytTime;
            public byte bytStartYear, bytStartMonth = 1, bytStartDate = 1, bytStartHour, bytStartMinute;
            public byte bytEndYear, bytEndMonth = 1, bytEndDate = 1, bytEndHour, bytEndMinute;
            public byte bytALmit1 = 255, bytBLmit1 = 255, bytCLmit1 = 255;
            public int LimitA, LimitB, LimitC;
            public byte bytWeek;
            public byte bytUVEnable;
            public byte bytUVNo;
            public byte bytUVCondition;
            public byte bytRelationship;
            /// <summary>Delays in seconds.</summary>
            public int TrueDelay, FalseDelay;

            public string strAC1 { get { return TenthsToString(intAC1); } }
            public string strAC2 { get { return TenthsToString(intAC2); } }
            public string strBC1 { get { return TenthsToString(intBC1); } }
            public string strBC2 { get { return TenthsToString(intBC2); } }
            public string strCC1 { get { return TenthsToString(intCC1); } }
            public string strCC2 { get { return TenthsToString(intCC2); } }
            public string getTuyeDelay { get { return SecondsToString(TrueDelay); } }
            public string getFalaeDelay { get { return SecondsToString(FalseDelay); } }

            static string TenthsToString(int value)
            {
                return (value / 10).ToString() + "." + (value % 10).ToString();
            }

            static string SecondsToString(int seconds)
            {
                return (seconds / 3600).ToString() + ":" + (seconds % 3600 / 60).ToString() + ":" + (seconds % 60).ToString();
            }

            public byte[] ToBytes()
            {
                List<byte> b = new List<byte>();
                b.Add((byte)((isAPhaseV ? 1 : 0) | (isBPhaseV ? 2 : 0) | (isCPhaseV ? 4 : 0) | (isAPhaseC ? 8 : 0) | (isBPhaseC ? 16 : 0) | (isCPhaseC ? 32 : 0)));
                foreach (int v in new int[] { intAV1, intAV2, intBV1, intBV2, intCV1, intCV2, intAC1, intAC2, intBC1, intBC2, intCC1, intCC2, LimitA, LimitB, LimitC, TrueDelay, FalseDelay })
                {
                    b.Add((byte)(v / 256));
                    b.Add((byte)(v % 256));
                }
                b.AddRange(new byte[] { bytLoad, byteLoadValue, byeLoadPercent, bytTime,
                    bytStartYear, bytStartMonth, bytStartDate, bytStartHour, bytStartMinute,
                    bytEndYear, bytEndMonth, bytEndDate, bytEndHour, bytEndMinute,
                    bytALmit1, bytBLmit1, bytCLmit1, bytWeek, bytUVEnable, bytUVNo, bytUVCondition, bytRelationship });
                return b.ToArray();
            }

            public void FromBytes(byte[] buf, int start)
            {
                int i = start;
                byte flags = buf[i++];
                isAPhaseV = (flags & 1) != 0; isBPhaseV = (flags & 2) != 0; isCPhaseV = (flags & 4) != 0;
                isAPhaseC = (flags & 8) != 0; isBPhaseC = (flags & 16) != 0; isCPhaseC = (flags & 32) != 0;
                int[] v = new int[17];
                for (int k = 0; k < v.Length; k++, i += 2) v[k] = buf[i] * 256 + buf[i + 1];
                intAV1 = v[0]; intAV2 = v[1]; intBV1 = v[2]; intBV2 = v[3]; intCV1 = v[4]; intCV2 = v[5];
                intAC1 = v[6]; intAC2 = v[7]; intBC1 = v[8]; intBC2 = v[9]; intCC1 = v[10]; intCC2 = v[11];
                LimitA = v[12]; LimitB = v[13]; LimitC = v[14]; TrueDelay = v[15]; FalseDelay = v[16];
                bytLoad = buf[i++]; byteLoadValue = buf[i++]; byeLoadPercent = buf[i++]; bytTime = buf[i++];
                bytStartYear = buf[i++]; bytStartMonth = buf[i++]; bytStartDate = buf[i++]; bytStartHour = buf[i++]; bytStartMinute = buf[i++];
                bytEndYear = buf[i++]; bytEndMonth = buf[i++]; bytEndDate = buf[i++]; bytEndHour = buf[i++]; bytEndMinute = buf[i++];
                bytALmit1 = buf[i++]; bytBLmit1 = buf[i++]; bytCLmit1 = buf[i++]; bytWeek = buf[i++];
                bytUVEnable = buf[i++]; bytUVNo = buf[i++]; bytUVCondition = buf[i++]; bytRelationship = buf[i++];
            }
        }

        static bool IsWireless(int intDeviceType)
        {
            return CsConst.minAllWirelessDeviceType.Contains(intDeviceType);
        }

        /// <summary>Reads the live state and the maximum energy value into the arrays.</summary>
        public bool ReadStateInfo(byte SubNetID, byte DeviceID, int intDeviceType)
        {
            if (!CsConst.mySends.AddBufToSndList(null, 0x1E40, SubNetID, DeviceID, true, true, true, IsWireless(intDeviceType), DevicestrIP))
                return false;
            int p = 25;
            foreach (byte[] ary in new byte[][] { VoltageAry, AmpereAry, WattAry, ThePowerFactorAry, ElectricityAry, PowerFrequencyAry })
            {
                Array.Copy(CsConst.myReceiveTmp.myRevBuf, p, ary, 0, ary.Length);
                p += ary.Length;
            }
            HDLUDP.TimeBetwnNext(10);
            if (!CsConst.mySends.AddBufToSndList(null, 0x1E44, SubNetID, DeviceID, false, true, true, IsWireless(intDeviceType), DevicestrIP))
                return false;
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, MaximumElectricalValueAry, 0, MaximumElectricalValueAry.Length);
            return true;
        }

        public bool SaveMaximumElectricalValue(byte SubNetID, byte DeviceID, int intDeviceType, byte[] b)
        {
            if (!CsConst.mySends.AddBufToSndList(b, 0x1E46, SubNetID, DeviceID, false, true, true, IsWireless(intDeviceType), DevicestrIP))
                return false;
            Array.Copy(b, MaximumElectricalValueAry, Math.Min(b.Length, MaximumElectricalValueAry.Length));
            return true;
        }

        public bool ReadSysTime(byte SubNetID, byte DeviceID, int intDeviceType)
        {
            if (!CsConst.mySends.AddBufToSndList(null, 0xDA00, SubNetID, DeviceID, false, true, true, IsWireless(intDeviceType), DevicestrIP))
                return false;
            if (DateTimeAry == null) DateTimeAry = new byte[10];
            Array.Copy(CsConst.myReceiveTmp.myRevBuf, 25, DateTimeAry, 0, 7);
            return true;
        }

        public bool SaveSysTime(byte SubNetID, byte DeviceID, int intDeviceType, byte[] b)
        {
            if (!CsConst.mySends.AddBufToSndList(b, 0xDA02, SubNetID, DeviceID, false, true, true, IsWireless(intDeviceType), DevicestrIP))
                return false;
            if (DateTimeAry == null) DateTimeAry = new byte[10];
            Array.Copy(b, DateTimeAry, Math.Min(7, b.Length));
            return true;
        }

        /// <summary>Energy counter of four bytes, high byte first.</summary>
        public UInt64 returnElectricityAry(byte b1, byte b2, byte b3, byte b4)
        {
            return ((UInt64)b1 << 24) | ((UInt64)b2 << 16) | ((UInt64)b3 << 8) | b4;
        }

        /// <summary>
        /// Reads the energy used over a range and draws it. Type: 0 minute, 1 hour, 2 day, 3 month,
        /// 4 week. The request carries the range start and end (year-2000, month, day, hour,
        /// minute each) and the phase picked in cbPhase; the reply carries a count and one
        /// four-byte counter (divided by 3200 as on the state page) per step.
        /// </summary>
        public bool ReadElectricity(Chart chart, byte Type, NumericUpDown nudStartHour, NumericUpDown nudEndHour,
            NumericUpDown nudStartMinute, NumericUpDown nudEndMinute, ComboBox cbPhase, Label lblAll,
            DateTimePicker dtpDay, DateTimePicker dtpFrom, DateTimePicker dtpTo, int intDeviceType, byte SubNetID, byte DeviceID)
        {
            DateTime from, to;
            if (dtpDay.Visible)
            {
                from = dtpDay.Value.Date.AddHours((double)nudStartHour.Value).AddMinutes((double)nudStartMinute.Value);
                to = dtpDay.Value.Date.AddHours((double)nudEndHour.Value).AddMinutes((double)nudEndMinute.Value);
            }
            else
            {
                from = dtpFrom.Value.Date;
                to = dtpTo.Value.Date;
            }
            byte[] req = new byte[] { Type, (byte)Math.Max(0, cbPhase.SelectedIndex),
                (byte)(from.Year - 2000), (byte)from.Month, (byte)from.Day, (byte)from.Hour, (byte)from.Minute,
                (byte)(to.Year - 2000), (byte)to.Month, (byte)to.Day, (byte)to.Hour, (byte)to.Minute };
            if (!CsConst.mySends.AddBufToSndList(req, 0x1E4C, SubNetID, DeviceID, true, true, true, IsWireless(intDeviceType), DevicestrIP))
                return false;
            byte[] buf = CsConst.myReceiveTmp.myRevBuf;
            int count = buf[25 + req.Length];
            double total = 0;
            chart.Series[0].Points.Clear();
            for (int i = 0; i < count && 26 + req.Length + i * 4 + 3 < buf.Length; i++)
            {
                int p = 26 + req.Length + i * 4;
                double value = returnElectricityAry(buf[p], buf[p + 1], buf[p + 2], buf[p + 3]) / 3200.0;
                DateTime x;
                switch (Type)
                {
                    case 0: x = from.AddMinutes(i); break;
                    case 1: x = from.AddHours(i); break;
                    case 2: x = from.AddDays(i); break;
                    case 3: x = from.AddMonths(i); break;
                    default: x = from.AddDays(7 * i); break;
                }
                chart.Series[0].Points.AddXY(x, value);
                total += value;
            }
            lblAll.Text = total.ToString("0.00");
            return true;
        }

        /// <summary>Reads the enable flag, remark and conditions of every logic block.</summary>
        public bool ReadLogic(byte SubNetID, byte DeviceID, int intDeviceType)
        {
            myLogicInfo.Clear();
            myLogicCondition.Clear();
            for (byte i = 1; i <= LogicCount; i++)
            {
                if (!CsConst.mySends.AddBufToSndList(new byte[] { i }, 0x1E48, SubNetID, DeviceID, false, true, true, IsWireless(intDeviceType), DevicestrIP))
                    return false;
                byte[] buf = CsConst.myReceiveTmp.myRevBuf;
                LogicInfo info = new LogicInfo();
                info.ID = i;
                info.Enable = buf[26];
                info.Remark = HDLPF.Byte2String(buf.Skip(27).Take(RemarkLength).ToArray());
                LogicCondition cond = new LogicCondition();
                cond.FromBytes(buf, 27 + RemarkLength);
                myLogicInfo.Add(info);
                myLogicCondition.Add(cond);
                HDLUDP.TimeBetwnNext(10);
            }
            return true;
        }

        /// <summary>Writes one logic block (enable flag, remark, conditions).</summary>
        public bool SaveLogic(byte SubNetID, byte DeviceID, int intDeviceType, int index)
        {
            LogicInfo info = myLogicInfo[index];
            List<byte> b = new List<byte>();
            b.Add((byte)(index + 1));
            b.Add(info.Enable);
            byte[] remark = new byte[RemarkLength];
            byte[] text = HDLUDP.StringToByte(info.Remark ?? "");
            Array.Copy(text, remark, Math.Min(text.Length, RemarkLength));
            b.AddRange(remark);
            b.AddRange(myLogicCondition[index].ToBytes());
            if (!CsConst.mySends.AddBufToSndList(b.ToArray(), 0x1E4A, SubNetID, DeviceID, false, true, true, IsWireless(intDeviceType), DevicestrIP))
                return false;
            info.isSave = false;
            return true;
        }

        /// <summary>Reads slots 1..TargetCount of a logic's true (type 0) or false (1) targets.</summary>
        public bool ReadTargets(byte SubNetID, byte DeviceID, int intDeviceType, LogicInfo info, int type)
        {
            List<UVCMD.ControlTargets> targets = new List<UVCMD.ControlTargets>();
            for (byte i = 1; i <= TargetCount; i++)
            {
                if (!CsConst.mySends.AddBufToSndList(new byte[] { (byte)(info.ID + type * LogicCount), i }, 0xE000, SubNetID, DeviceID, false, true, true, IsWireless(intDeviceType), DevicestrIP))
                    return false;
                byte[] buf = CsConst.myReceiveTmp.myRevBuf;
                targets.Add(new UVCMD.ControlTargets { ID = i, Type = buf[27], SubnetID = buf[28], DeviceID = buf[29], Param1 = buf[30], Param2 = buf[31], Param3 = buf[32], Param4 = buf[33] });
                HDLUDP.TimeBetwnNext(10);
            }
            if (type == 0) info.TrueTargets = targets; else info.FalseTargets = targets;
            return true;
        }

        /// <summary>Writes a logic's true (type 0) or false (1) targets, each to its slot.</summary>
        public bool SaveTargets(byte SubNetID, byte DeviceID, int intDeviceType, LogicInfo info, int type)
        {
            foreach (UVCMD.ControlTargets t in type == 0 ? info.TrueTargets : info.FalseTargets)
            {
                byte[] b = { (byte)(info.ID + type * LogicCount), t.ID, t.Type, t.SubnetID, t.DeviceID, t.Param1, t.Param2, t.Param3, t.Param4 };
                if (!CsConst.mySends.AddBufToSndList(b, 0xE002, SubNetID, DeviceID, false, true, true, IsWireless(intDeviceType), DevicestrIP))
                    return false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }
    }
}
