/*
 * Holds one sensor logic block and moves its true and false target lists to and from the device,
 * one target per request. ReadTargets and WriteTargets do the transfers for a given list number.
 * The public methods pick list ID or ID + 24, so block 3 uses lists 3 and 27. Every request goes
 * through CsConst.mySends, each success is followed by a TimeBetwnNext(20) pause, and replies are
 * read from the shared CsConst.myReceiveTmp buffer.
 */
using System;
using System.Collections.Generic;

namespace ZalteRo
{
    /// <summary>
    /// One of the 24 logic blocks of an MSOUT sensor: condition settings, the two universal
    /// switches, and the commands run when the logic becomes true (SetUp) or false (NoSetUp).
    /// The commands use the opcodes of the sensor logic targets in MSPU: read 0x1612
    /// [list, n] -> target from byte 28, write 0x1614 [list, n, type, subnet, device, p1..p4];
    /// the false list of block N is list N + 24.
    /// </summary>
    [Serializable]
    public class SensorLogic
    {
        public byte ID;
        public string Remarklogic;
        public byte Enabled;
        public byte bPowerOnFlag;
        public byte bytRelation;
        public UniversalSwitchSet UV1;
        public UniversalSwitchSet UV2;
        public byte[] EnableSensors = new byte[15];
        public byte[] Paramters = new byte[20];
        /// <summary>
        /// SetUp and NoSetUp start null and are replaced whole by the download methods.
        /// </summary>
        public List<UVCMD.ControlTargets> SetUp;
        public List<UVCMD.ControlTargets> NoSetUp;
        public int DelayTimeT;
        public int DelayTimeF;
        public bool isSaveRemark;

        /// <summary>
        /// This is the upper bound on targets read per list; requests use target numbers 1 to 20.
        /// </summary>
        private const int MaxTargets = 20;

        /// <summary>
        /// ok comes back false only when a request fails. The list then holds the targets read
        /// before that, so a failure on target 5 returns targets 1 to 4.
        /// </summary>
        private static List<UVCMD.ControlTargets> ReadTargets(byte list, byte SubnetID, byte DeviceID, int DeviceType, string DevicestrIP, out bool ok)
        {
            ok = true;
            List<UVCMD.ControlTargets> result = new List<UVCMD.ControlTargets>();
            for (int n = 0; n < MaxTargets; n++)
            {
                byte[] buf = new byte[] { list, (byte)(n + 1) };
                // The wireless flag passed to the send is whether DeviceType is in
                // CsConst.minAllWirelessDeviceType.
                if (!CsConst.mySends.AddBufToSndList(buf, 0x1612, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                {
                    ok = false;
                    return result;
                }
                UVCMD.ControlTargets t = new UVCMD.ControlTargets();
                t.ID = (byte)(n + 1);
                // The type, the address and the four parameters come from bytes 28 to 34 of the
                // reply, in that order.
                t.Type = CsConst.myReceiveTmp.myRevBuf[28];
                t.SubnetID = CsConst.myReceiveTmp.myRevBuf[29];
                t.DeviceID = CsConst.myReceiveTmp.myRevBuf[30];
                t.Param1 = CsConst.myReceiveTmp.myRevBuf[31];
                t.Param2 = CsConst.myReceiveTmp.myRevBuf[32];
                t.Param3 = CsConst.myReceiveTmp.myRevBuf[33];
                t.Param4 = CsConst.myReceiveTmp.myRevBuf[34];
                HDLUDP.TimeBetwnNext(20);
                // When IfNReadThreeInvalidCommandsForSensor returns true for this type, reading
                // stops, this target is dropped and ok stays true.
                if (RENVETOSysPF.IfNReadThreeInvalidCommandsForSensor(t.Type)) break;
                result.Add(t);
            }
            return result;
        }

        private static bool WriteTargets(byte list, List<UVCMD.ControlTargets> targets, byte SubnetID, byte DeviceID, int DeviceType, string DevicestrIP)
        {
            // A null list counts as success and sends nothing.
            if (targets == null) return true;
            foreach (UVCMD.ControlTargets t in targets)
            {
                // Targets of type 255 or 3 are skipped and never written.
                if (t.Type == 255 || t.Type == 3) continue;
                byte[] buf = new byte[] { list, Convert.ToByte(t.ID), t.Type, t.SubnetID, t.DeviceID, t.Param1, t.Param2, t.Param3, t.Param4 };
                // The first failed send stops the loop and returns false; targets written before
                // it stay written on the device.
                if (!CsConst.mySends.AddBufToSndList(buf, 0x1614, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP))
                    return false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        public bool DownloadLogicTrueCommandsFromDevice(byte SubnetID, byte DeviceID, int DeviceType, string DevicestrIP)
        {
            bool ok;
            // SetUp is replaced even on failure and then holds only the targets read before it.
            SetUp = ReadTargets(ID, SubnetID, DeviceID, DeviceType, DevicestrIP, out ok);
            return ok;
        }

        public bool DownloadLogicFalseCommandsFromDevice(byte SubnetID, byte DeviceID, int DeviceType, string DevicestrIP)
        {
            bool ok;
            NoSetUp = ReadTargets((byte)(ID + 24), SubnetID, DeviceID, DeviceType, DevicestrIP, out ok);
            return ok;
        }

        public bool ModifyLogicTrueCommandsFromDevice(byte SubnetID, byte DeviceID, int DeviceType, string DevicestrIP)
        {
            return WriteTargets(ID, SetUp, SubnetID, DeviceID, DeviceType, DevicestrIP);
        }

        public bool ModifyLogicFalseCommandsFromDevice(byte SubnetID, byte DeviceID, int DeviceType, string DevicestrIP)
        {
            return WriteTargets((byte)(ID + 24), NoSetUp, SubnetID, DeviceID, DeviceType, DevicestrIP);
        }
    }
}
