/*
 * Keeps one shared UDP socket with broadcast enabled, bound to any local IPv4 address, and sends
 * Packet bytes through it asynchronously. Start opens and binds the socket only when none exists.
 * Stop closes it and sets the field to null, so a later Start can open it again. AsyncBeginSend
 * calls Start(6000) itself, so the first send opens the socket on port 6000 unless Start already
 * ran with another port.
 */
using System;
using System.Net.Sockets;
using System.Net;

namespace Shared
{
    public static class BusSocket
    { 
        /// <summary>
        /// A null value means stopped, and IsRunning reads only this field.
        /// </summary>
        private static Socket busSocket=null;
        private  static int port = 0;

        #region 公共方法
        public static void Start(int port)
        {
            if (IsRunning) return;
            BusSocket.port = port;
            BusSocket.busSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            busSocket.EnableBroadcast = true;
            busSocket.Bind(new IPEndPoint(IPAddress.Any,port));
            Console.WriteLine("BusSocket启动成功！");
        }

        public static void Stop()
        {
            if (!IsRunning) return;
            try
            {
                busSocket.Close();
            }
            catch
            {
            }
            busSocket = null;
            Console.WriteLine("BusSocket关闭成功!");
        }

        public static bool IsRunning
        {
            get
            {
                return busSocket == null ? false : true;
            }
        }

        public static void AsyncBeginSend(Packet tempPacket)
        {
            try
            {
                Start(6000);
                tempPacket.FlagDateTime = DateTime.Now;
                tempPacket.HaveSendCount++;
                // The send time and send count are stamped before the send begins, and the packet
                // is passed as the async state. Any exception, including a failed bind inside
                // Start, is caught and dropped here.
                busSocket.BeginSendTo(tempPacket.Bytes, 0, tempPacket.Bytes.Length, SocketFlags.None, tempPacket.RemoteEndPoint, new AsyncCallback(asyncEndSend), tempPacket);
            }
            catch { }
        }
       
        #endregion

        #region 私有方法
        private static void asyncEndSend(IAsyncResult iar)
        {
            Packet tempPacket = (Packet)iar.AsyncState;
            try
            {
                int i = busSocket.EndSendTo(iar);
            }
            catch { }
        }
        #endregion

    }
    
}
