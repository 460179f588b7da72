/*
 * Holds one datagram's bytes together with its remote endpoint, a timestamp and a send counter,
 * and declares the callback shape for received device messages.
 */
using System;
using System.Net;

namespace Shared
{
    public class Packet
    {
        public const int Size = 1024;
        public byte[] Bytes;
        public EndPoint RemoteEndPoint;
        /// <summary>
        /// Neither constructor sets these, so they start at DateTime.MinValue and 0.
        /// </summary>
        public DateTime FlagDateTime;
        public int HaveSendCount;

        public Packet()
        {
            // Allocates a fresh 1024-byte buffer and a wildcard endpoint on port 0. The other
            // constructor keeps the caller's array by reference, so later changes to that array
            // show up here.
            Bytes = new byte[Size];
            RemoteEndPoint= new IPEndPoint(IPAddress.Any, 0);
        }

        public Packet(byte[] data, EndPoint remoteEndPoint)
        {
            Bytes = data;
            RemoteEndPoint = remoteEndPoint;
        }

        /// <summary>
        /// 没有委托可引用，其他组件（程序集）又需要回调方法时，
        /// 则自己先声明一个委托（又称定义委托），以便用其引用回调方法
        /// 
        /// 定义委托(必须要有，可以和vs自动生成的签名一样，也可以根据需求，有啥参数写啥参数，返回类型为void,即没有返回值)
        /// 自动生成的签名：delegate void DeviceReceived(byte subnetID,byte deviceId, udpHeadArray.CommandEum commandEum, byte[] usefullBytes);
        /// 触发事件的类EventClass,完全不能直接引用回调方法所在的类Class1
        /// </summary>
        /// <param name="SubnetID"></param>
        /// <param name="DeviceID"></param>
        public delegate void DelegateReceive(byte subnetID, byte deviceID, Command command, byte[] usefullBytes);

    }
}
