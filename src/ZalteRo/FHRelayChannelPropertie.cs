/*
 * Describes one relay channel: its number, an enable switch, target subnet, device and channel
 * bytes, and an inversion flag. Each is a property over a private field with no validation and no
 * save or show flags, unlike the Common* setting classes.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace ZalteRo
{
    [Serializable]
    public class FHRelayChannelPropertie
    {

        /// <summary>
        /// 通道的编号
        /// </summary>
        private byte _ID;
        public byte ID
        {
            get { return _ID; }
            set { _ID = value; }
        }


        /// <summary>
        /// 是否启用
        /// </summary>
        private bool _Enable;
        public bool Enable
        {
            get { return _Enable; }
            set { _Enable = value; }
        }


        /// <summary>
        /// 目标子网ID
        /// </summary>
        private byte _SubnetID;
        public byte SubnetID
        {
            get { return _SubnetID; }
            set { _SubnetID = value; }
        }

        /// <summary>
        /// 目标设备ID
        /// </summary>
        private byte _DeviceID;
        public byte DeviceID
        {
            get { return _DeviceID; }
            set { _DeviceID = value; }
        }

        /// <summary>
        /// 目标通道
        /// </summary>
        private byte _Channel;
        public byte Channel
        {
            get { return _Channel; }
            set { _Channel = value; }
        }

        /// <summary>
        /// 开关状态：0 常开，1 常闭状态
        /// </summary>
        private bool _Inversion;
        /// <summary>
        /// Kept as a bool, so false corresponds to 0 and true to 1 in the note above; no other
        /// value can be stored.
        /// </summary>
        public bool Inversion
        {
            get { return _Inversion; }
            set { _Inversion = value; }
        }

        /// <summary>
        /// All byte fields start at 0 and both bools at false until assigned.
        /// </summary>
        public FHRelayChannelPropertie() { }
    }
}
