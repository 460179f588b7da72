/*
 * Holds the SMS control targets of one device, ten groups of 64 targets, and moves them to and
 * from the device one target per request. ReadDefaultInfo builds the empty layout,
 * DownloadGPRSInfoFrmDevice fills it from replies, and UploadGPRSInfoToDevice writes it back in
 * the same group and target order. Both transfers take the subnet and device numbers from the name
 * text, send through the shared queue CsConst.mySends, and wait 20 ms after each confirmed
 * request. Each reports progress per group when the shared background worker is running.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// GPRS (SMS) module: groups of control targets that a received message runs. Edited by
    /// FrmGPRSTargets; Devname is "subnet-device\remark".
    /// </summary>
    [Serializable]
    public class GPRS
    {
        /// <summary>Reads one target; payload group, target.</summary>
        public const int ReadTargetOpcode = 0x1C50;
        /// <summary>Writes one target; payload group, target, type, subnet, device, param 1-4, valid.</summary>
        public const int ModifyTargetOpcode = 0x1C52;
        /// <summary>
        /// GroupCount and TargetsPerGroup shape only the default layout. Download and upload loop
        /// over the actual list sizes, and the target index goes out as a single byte.
        /// </summary>
        public const int GroupCount = 10;
        public const int TargetsPerGroup = 64;

        [Serializable]
        public class SMSTarget
        {
            /// <summary>
            /// The fields follow the wire order: reply bytes 27 to 34 on a read, and payload bytes
            /// 2 to 9 on a write.
            /// </summary>
            public byte Type;
            public byte SubnetID;
            public byte DeviceID;
            public byte Param1;
            public byte Param2;
            public byte Param3;
            public byte Param4;
            /// <summary>
            /// Carried as one byte, 1 for true. On a read any value other than 1 gives false.
            /// </summary>
            public bool IsValid;
        }

        [Serializable]
        public class SMSControls
        {
            /// <summary>
            /// The group number that is sent as the first payload byte. ReadDefaultInfo numbers the
            /// groups 0 to 9.
            /// </summary>
            public byte ID;
            public string strRemark = "";
            public List<SMSTarget> MyTargets = new List<SMSTarget>();
        }

        public int DIndex;
        public string Devname;
        public List<SMSControls> MyControls = new List<SMSControls>();
        /// <summary>
        /// Holds one flag. It is set only when a download has read every target, and reset by
        /// ReadDefaultInfo.
        /// </summary>
        public bool[] MyRead2UpFlags = new bool[1];

        public void ReadDefaultInfo()
        {
            // Replaces the whole list, so any targets already loaded are discarded.
            MyControls = new List<SMSControls>();
            for (byte i = 0; i < GroupCount; i++)
            {
                SMSControls oGroup = new SMSControls();
                oGroup.ID = i;
                for (int j = 0; j < TargetsPerGroup; j++) oGroup.MyTargets.Add(new SMSTarget());
                MyControls.Add(oGroup);
            }
            MyRead2UpFlags = new bool[1];
        }

        /// <summary>
        /// Reads every target of every group from the device named DevName. Returns false at the
        /// first request without reply.
        /// </summary>
        public bool DownloadGPRSInfoFrmDevice(string DevName, int wdDeviceType, int intActivePage)
        {
            Devname = DevName;
            // Everything before the backslash gives the address. For example "1-25\SMS" yields
            // subnet 1 and device 25. A name with no dash throws IndexOutOfRangeException, and a
            // number above 255 makes byte.Parse throw.
            string strDev = DevName.Split('\\')[0].Trim();
            byte bytSubID = byte.Parse(strDev.Split('-')[0]);
            byte bytDevID = byte.Parse(strDev.Split('-')[1]);
            // A missing or empty list gets the default 10 by 64 layout first, so the reads have
            // slots to fill.
            if (MyControls == null || MyControls.Count == 0) ReadDefaultInfo();
            for (int i = 0; i < MyControls.Count; i++)
            {
                SMSControls oGroup = MyControls[i];
                for (int j = 0; j < oGroup.MyTargets.Count; j++)
                {
                    // The request names the group by its ID and the target by its 0-based position
                    // in the group.
                    byte[] arayTmp = new byte[] { oGroup.ID, (byte)j };
                    if (CsConst.mySends.AddBufToSndList(arayTmp, ReadTargetOpcode, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType)))
                    {
                        // The reply echoes group and target at 25 and 26.
                        byte[] buf = CsConst.myReceiveTmp.myRevBuf;
                        SMSTarget oTarget = oGroup.MyTargets[j];
                        // The target fields start at reply byte 27, in the same order as the
                        // upload payload.
                        oTarget.Type = buf[27];
                        oTarget.SubnetID = buf[28];
                        oTarget.DeviceID = buf[29];
                        oTarget.Param1 = buf[30];
                        oTarget.Param2 = buf[31];
                        oTarget.Param3 = buf[32];
                        oTarget.Param4 = buf[33];
                        oTarget.IsValid = buf[34] == 1;
                        HDLUDP.TimeBetwnNext(20);
                    }
                    else return false;
                }
                // Progress is the share of groups done. For example, after the third of ten groups
                // (i = 2) it reports 30.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress((i + 1) * 100 / MyControls.Count);
            }
            // Reached only when no read failed, so the flag marks a complete download.
            MyRead2UpFlags[0] = true;
            return true;
        }

        /// <summary>
        /// Writes every target of every group to the device named DevName. Returns false at the
        /// first write the device does not confirm.
        /// </summary>
        public bool UploadGPRSInfoToDevice(string DevName, int wdDeviceType, int intActivePage)
        {
            string strDev = DevName.Split('\\')[0].Trim();
            byte bytSubID = byte.Parse(strDev.Split('-')[0]);
            byte bytDevID = byte.Parse(strDev.Split('-')[1]);
            // This check comes after the name is parsed, so a malformed name still throws. A null
            // list then counts as success with nothing sent.
            if (MyControls == null) return true;
            for (int i = 0; i < MyControls.Count; i++)
            {
                SMSControls oGroup = MyControls[i];
                for (int j = 0; j < oGroup.MyTargets.Count; j++)
                {
                    SMSTarget oTarget = oGroup.MyTargets[j];
                    // A 10-byte payload: group ID, target position, the seven target bytes, and 1
                    // or 0 for valid.
                    byte[] arayTmp = new byte[] { oGroup.ID, (byte)j, oTarget.Type, oTarget.SubnetID, oTarget.DeviceID,
                        oTarget.Param1, oTarget.Param2, oTarget.Param3, oTarget.Param4, (byte)(oTarget.IsValid ? 1 : 0) };
                    if (CsConst.mySends.AddBufToSndList(arayTmp, ModifyTargetOpcode, bytSubID, bytDevID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(wdDeviceType)))
                        HDLUDP.TimeBetwnNext(20);
                    else return false;
                }
                // Progress is reported the same way as in the download, once per finished group.
                if (CsConst.calculationWorker != null && CsConst.calculationWorker.IsBusy) CsConst.calculationWorker.ReportProgress((i + 1) * 100 / MyControls.Count);
            }
            return true;
        }
    }
}
