using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalteRo
{
    /// <summary>
    /// The current measurement of a relay module, as FrmRelayElectricity reads and saves it through
    /// FrmDownloadShow: page 8 is everything (currents, durations, alarm states and the alarm
    /// settings of one alarm type), page 0xFD the alarm settings of one alarm type only.
    ///
    /// Layouts (currents and limits in hundredths of an ampere, high byte first):
    ///   current        read 0xE0D0 [chn] -> [chn, currentH, currentL]
    ///   duration       read 0xE0D4 [chn] -> [chn, durationH, durationL] / write 0xE0D6
    ///   alarm states   read 0xE0B8 [] -> one byte per channel, 1 when the channel is alarming
    ///   alarm setting  read 0xE0C0 [type, chn] -> [type, chn, enable, maxH, maxL, minH, minL]
    ///                  / write 0xE0C2
    /// </summary>
    public partial class Relay
    {
        internal const int ReadCurrentCmd = 0xE0D0;
        internal const int ReadDurationCmd = 0xE0D4, WriteDurationCmd = 0xE0D6;
        internal const int ReadAlarmStateCmd = 0xE0B8;
        internal const int ReadAlarmSettingCmd = 0xE0C0, WriteAlarmSettingCmd = 0xE0C2;

        /// <summary>
        /// Reads page 8 or 0xFD of DevName ("subnet-device\remark"); bytAlarmType is the alarm
        /// type (1-3) whose settings are read. False at the first request without answer.
        /// </summary>
        public bool DownLoadRelayElectricityFrmDevice(string DevName, int wdDeviceType, int intActivePage, int bytAlarmType)
        {
            if (!SetElectricityAddress(DevName, wdDeviceType)) return false;
            int count = DeviceTypeList.GetMaxValueFromPublicModeGroup(wdDeviceType);
            if (intActivePage == 8)
            {
                List<CurrentInfo> currents = new List<CurrentInfo>();
                for (int chn = 1; chn <= count; chn++)
                {
                    if (!SendRelay(new byte[] { (byte)chn }, ReadCurrentCmd)) return false;
                    byte[] reply = CsConst.myReceiveTmp.myRevBuf;
                    CurrentInfo info = new CurrentInfo { ID = (byte)chn, Remark = ChannelRemark(chn) };
                    info.Current = Amperes(reply[26], reply[27]);
                    HDLUDP.TimeBetwnNext(20);
                    if (!SendRelay(new byte[] { (byte)chn }, ReadDurationCmd)) return false;
                    reply = CsConst.myReceiveTmp.myRevBuf;
                    info.Duration = reply[26] * 256 + reply[27];
                    HDLUDP.TimeBetwnNext(20);
                    currents.Add(info);
                }
                if (!SendRelay(null, ReadAlarmStateCmd)) return false;
                List<AlarmInfo> alarms = new List<AlarmInfo>();
                for (int chn = 1; chn <= count; chn++)
                    alarms.Add(new AlarmInfo { ID = (byte)chn, Remark = ChannelRemark(chn), isAlarm = CsConst.myReceiveTmp.myRevBuf[24 + chn] == 1 });
                HDLUDP.TimeBetwnNext(20);
                CurrentInfoList = currents;
                AlarmInfoList = alarms;
            }
            else if (intActivePage != 0xFD) return false;
            return ReadAlarmSettings(count, (byte)bytAlarmType);
        }

        /// <summary>
        /// Writes page 8 (the changed durations and the alarm settings of bytAlarmType) or 0xFD
        /// (the alarm settings of bytAlarmType).
        /// </summary>
        public bool UploadRelayElectricityToDevice(string DevName, int wdDeviceType, int intActivePage, int bytAlarmType)
        {
            if (!SetElectricityAddress(DevName, wdDeviceType)) return false;
            if (intActivePage == 8 && CurrentInfoList != null)
            {
                foreach (CurrentInfo info in CurrentInfoList.Where(p => p.isSaveDuration))
                {
                    if (!SendRelay(new byte[] { info.ID, (byte)((info.Duration / 256) & 0xFF), (byte)(info.Duration % 256) }, WriteDurationCmd)) return false;
                    HDLUDP.TimeBetwnNext(20);
                    info.isSaveDuration = false;
                }
            }
            else if (intActivePage != 0xFD) return false;
            if (AlarmSettingList == null) return true;
            foreach (AlarmSetting setting in AlarmSettingList.Where(p => p.bytType == bytAlarmType))
            {
                int max = Hundredths(setting.strMaxCurrent), min = Hundredths(setting.strMinCurrent);
                byte[] buf = new byte[] { setting.bytType, setting.ID, (byte)(setting.isAlarm ? 1 : 0),
                    (byte)(max / 256), (byte)(max % 256), (byte)(min / 256), (byte)(min % 256) };
                if (!SendRelay(buf, WriteAlarmSettingCmd)) return false;
                HDLUDP.TimeBetwnNext(20);
            }
            return true;
        }

        private bool ReadAlarmSettings(int count, byte bytAlarmType)
        {
            List<AlarmSetting> settings = new List<AlarmSetting>();
            for (int chn = 1; chn <= count; chn++)
            {
                if (!SendRelay(new byte[] { bytAlarmType, (byte)chn }, ReadAlarmSettingCmd)) return false;
                byte[] reply = CsConst.myReceiveTmp.myRevBuf;
                settings.Add(new AlarmSetting
                {
                    ID = (byte)chn,
                    Remark = ChannelRemark(chn),
                    isAlarm = reply[27] == 1,
                    strMaxCurrent = Amperes(reply[28], reply[29]),
                    strMinCurrent = Amperes(reply[30], reply[31]),
                    bytType = bytAlarmType,
                });
                HDLUDP.TimeBetwnNext(20);
            }
            if (AlarmSettingList == null) AlarmSettingList = new List<AlarmSetting>();
            AlarmSettingList.RemoveAll(p => p.bytType == bytAlarmType);
            AlarmSettingList.AddRange(settings);
            return true;
        }

        private bool SetElectricityAddress(string DevName, int wdDeviceType)
        {
            string[] ids = DevName.Split('\\')[0].Split('-');
            byte sub, dev;
            if (ids.Length < 2 || !byte.TryParse(ids[0], out sub) || !byte.TryParse(ids[1], out dev)) return false;
            SubnetID = sub;
            DeviceID = dev;
            DeviceType = wdDeviceType;
            return true;
        }

        private bool SendRelay(byte[] buf, int cmd)
        {
            return CsConst.mySends.AddBufToSndList(buf, cmd, SubnetID, DeviceID, false, true, true, CsConst.minAllWirelessDeviceType.Contains(DeviceType), DevicestrIP);
        }

        private string ChannelRemark(int chn)
        {
            RelayChannel ch = Chans == null ? null : Chans.FirstOrDefault(p => p.ID == chn);
            return ch == null || ch.Remark == null ? "" : ch.Remark;
        }

        private static string Amperes(byte high, byte low)
        {
            return ((high * 256 + low) / 100.0).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
        }

        private static int Hundredths(string strAmperes)
        {
            double value;
            if (!double.TryParse(strAmperes, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value)) return 0;
            return Math.Max(0, Math.Min(65535, (int)Math.Round(value * 100)));
        }
    }
}
