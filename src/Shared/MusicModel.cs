/*
 * Music player record with network settings, channel counts, current playback values held as
 * strings, and SD-card and NAS browse lists of number and name pairs. MusiceBytes turns a text
 * command into ASCII bytes ending with a carriage return (0x0d).
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;

namespace Shared
{
    [Serializable]
    public class MusicModel : Common
    {

        /// <summary>
        /// 前台音源的选择内容和索引值  
        /// </summary>
        public int CurrentSource;
        public byte MusicType = 0x01;
        /// <summary>
        /// 蓝牙mac
        /// </summary>
        public string MAC = string.Empty;
        /// <summary>
        /// 主机IP
        /// </summary>
        public string IPAddress = string.Empty;
        /// <summary>
        /// 网关
        /// </summary>
        public string RouteIPAddress = string.Empty;
        public string IPMAC = string.Empty;
        public string SubnetMask = string.Empty;
        /// <summary>
        /// Held as a byte here, while OnePortBus, OnePortWirelessFR and RCU store DHCP as a bool.
        /// </summary>
        public byte DHCP = 0x00;



        /// <summary>
        /// 当前通道数
        /// </summary>
        public byte ChNumber;
        /// <summary>
        /// 总通道数
        /// </summary>
        public byte ChNumberCount;
        /// <summary>
        /// 最后的更改时间
        /// </summary>
        public DateTime LastDateTime;

        public string curPlayMusicName = string.Empty;
        public string SourceID = "1";
        public string ZoneID = string.Empty;
        /// <summary>
        /// Source, zone and volume are kept as text; volume starts as "0" and source as "1".
        /// </summary>
        public string CurVol = "0";
        public string SoundGenerator = string.Empty;
        /// <summary>
        /// 当前列表文件名
        /// </summary>
        public string curMusicListName = string.Empty;
        public string musicTime = string.Empty;
        public string musicPalyTime = string.Empty;
        public string musicCurPalyStatus = "1";
        /// <summary>
        /// Three-digit text that starts as 001.
        /// </summary>
        public string curTypeNumber = "001";
        public string curListNumber = string.Empty;
        public string curSongNumber = string.Empty;

        /// <summary>
        /// PlayStatus starts at Stop, value 1.
        /// </summary>
        public enum Status
        {
            Play = 0,
            Stop = 1,
            Pause = 2
        }
        /// <summary>
        /// sd卡的类型
        /// </summary>
        public List<KeyAndValue> SDCardTypeList = new List<KeyAndValue>();
        /// <summary>
        /// sd卡的列表
        /// </summary>
        public List<KeyAndValue> SDCardListList = new List<KeyAndValue>();
        /// <summary>
        /// sd卡的歌曲
        /// </summary>
        public List<KeyAndValue> SDCardSongList = new List<KeyAndValue>();
        /// <summary>
        /// nas的类型
        /// </summary>
        public List<KeyAndValue> NASTypeList = new List<KeyAndValue>();
        /// <summary>
        /// nas的列表
        /// </summary>
        public List<KeyAndValue> NASListList = new List<KeyAndValue>();
        /// <summary>
        /// nas歌曲
        /// </summary>
        public List<KeyAndValue> NasSongList = new List<KeyAndValue>();
        /// <summary>
        /// 默认列表
        /// </summary>
        public List<KeyAndValue> LovePlayList = new List<KeyAndValue>();

        public Status PlayStatus = Status.Stop;
        public List<Music> SongList = new List<Music>();
        /// <summary>
        /// 播放模式
        /// </summary>
        public int playMode;
        /// <summary>
        /// Internal, so it is visible only within this assembly.
        /// </summary>
        internal int Port;

        public MusicModel()
        {
            Type = DeviceType.MusicModel;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.Music;
        }

        /// <summary>
        /// The input "AB" gives 0x41, 0x42, 0x0d, and an empty string gives just 0x0d. Characters
        /// outside ASCII are encoded as '?', and null makes GetBytes throw.
        /// </summary>
        public static byte[] MusiceBytes(string commandString)
        {
            var bb = Encoding.ASCII.GetBytes(commandString);
            // One byte longer than the text, leaving room for the terminator.
            byte[] data = new byte[bb.Length + 1];
            // The terminator can be written first because Array.Copy fills only the indexes before
            // it.
            data[bb.Length] = 0x0d;

            Array.Copy(bb, 0, data, 0, bb.Length);

            return data;
        }
    }
}
