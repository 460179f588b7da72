using System;

namespace ZalteRo
{
    /// <summary>
    /// An outside temperature sensor on one input (channelID, the key's ID) of a
    /// generation-one panel (MS04GenerationOneT): its setting and its alarm limits.
    ///
    /// Opcodes: setting read 0xD9E0 [chn] -> [chn, enable, type, adjust], write 0xD9E2
    /// [chn, enable, type, adjust]; alarm read 0xD9E4 [chn] -> [chn, enable, low, high], write
    /// 0xD9E6 [chn, enable, low, high]. Adjust, low and high are signed, offset by 128.
    /// </summary>
    [Serializable]
    public class TemperatureSource
    {
        public byte channelID;
        public byte enable;
        public byte sensorType;
        public int adjustValue;
        public byte alarmEnable;
        public int alarmLow;
        public int alarmHigh = 40;

        private static bool Send(byte[] buf, int cmd, byte sub, byte dev, int type, string ip)
        {
            return CsConst.mySends.AddBufToSndList(buf, cmd, sub, dev, false, true, true, CsConst.minAllWirelessDeviceType.Contains(type), ip);
        }

        public bool ReadTemperatureSensorSettingInformation(byte SubnetID, byte DeviceID, int DeviceType, string DevicestrIP)
        {
            if (!Send(new byte[] { channelID }, 0xD9E0, SubnetID, DeviceID, DeviceType, DevicestrIP)) return false;
            enable = CsConst.myReceiveTmp.myRevBuf[26];
            sensorType = CsConst.myReceiveTmp.myRevBuf[27];
            adjustValue = CsConst.myReceiveTmp.myRevBuf[28] - 128;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        public bool ModifyTemperatureSensorSettingInformation(byte SubnetID, byte DeviceID, int DeviceType, string DevicestrIP)
        {
            byte[] buf = new byte[] { channelID, enable, sensorType, (byte)(adjustValue + 128) };
            if (!Send(buf, 0xD9E2, SubnetID, DeviceID, DeviceType, DevicestrIP)) return false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        public bool ReadAlarmTemperatureFromOutsideTemperatureSensors(byte SubnetID, byte DeviceID, int DeviceType, string DevicestrIP)
        {
            if (!Send(new byte[] { channelID }, 0xD9E4, SubnetID, DeviceID, DeviceType, DevicestrIP)) return false;
            alarmEnable = CsConst.myReceiveTmp.myRevBuf[26];
            alarmLow = CsConst.myReceiveTmp.myRevBuf[27] - 128;
            alarmHigh = CsConst.myReceiveTmp.myRevBuf[28] - 128;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }

        public bool ModifyAlarmTemperatureFromOutsideTemperatureSensors(byte SubnetID, byte DeviceID, int DeviceType, string DevicestrIP)
        {
            byte[] buf = new byte[] { channelID, alarmEnable, (byte)(alarmLow + 128), (byte)(alarmHigh + 128) };
            if (!Send(buf, 0xD9E6, SubnetID, DeviceID, DeviceType, DevicestrIP)) return false;
            HDLUDP.TimeBetwnNext(20);
            return true;
        }
    }
}
