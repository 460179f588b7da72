/*
 * Holds process-wide settings and helpers for talking to devices. These include a fixed
 * destination endpoint, search flags, text encodings, shared device lists and a local port number.
 * byteToHex16 formats one byte as two uppercase hex digits. UpdateRemark encodes a remark into a
 * fixed 20-byte block and sends it to the device with the given subnet and device IDs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using Shared;

namespace Shared.SimpleControl
{
    public static class CommonPage
    {
        public static DateTime dt;
        public static byte RandomHigh;//随机数(高位)
        public static byte RandomLow;//随机数(低位) 

        /// <summary>
        /// Each read builds a new IPEndPoint object. Its port 6000 is the same one that
        /// BusSocket.AsyncBeginSend opens by default.
        /// </summary>
        public static IPEndPoint EndPoint
        {
            get 
            {
                return new IPEndPoint(IPAddress.Parse("224.0.168.188"), 6000);
            }
        }

        public static string byteToHex16(byte b)
        {
            // For example, 10 becomes "a", then "A", then "0A" after padding. 255 becomes "FF" and
            // is returned unchanged.
            string str = Convert.ToString(b, 16).ToUpper();
            if (str.Length <= 1)
                return "0" + str;
            else
                return str;
        }

        public static void UpdateRemark(byte subnetID, byte deviceID, string remark)
        {
            // The buffer starts zero-filled, so a short remark is followed by zero bytes up to 20.
            byte[] namenByte = new byte[20];
            byte[] data = MyEncodingGB2312.GetBytes(remark);
            // At most 20 encoded bytes are copied, so a longer remark is cut at byte 20. For
            // example, 12 two-byte GB2312 characters make 24 bytes, and only the first 20 are
            // sent.
            Array.Copy(data, 0, namenByte, 0, (data.Length < 20 ? data.Length : 20));
            Control.ControlBytesSend(Command.UpdataRemake, subnetID, deviceID, namenByte, SendCount.Three, null, true);

        }

        public static bool IsRemote = false;
        public static bool FindGateway = false; //通过网关的方式来搜索设备是否在线
        public static bool FindGatewayChilren = true; //搜索远程网关的二级设备是否有效 
        public static string FindGatewayChilrenIPAddress = "255.255.255.255";
        public static bool LocalPhoneFindDevice = false;
        public static bool HasNotInListMAC = false; 
        public static Encoding MyEncodingUTF8 = Encoding.UTF8;
        public static Encoding MyEncodingGB2312 = Encoding.GetEncoding("gb2312");
        public static List<Common> DeviceList = new List<Common>(); //网络设备列表
        public static List<Common> GateWayList = new List<Common>();//网关列表
        public static List<Common> DeviceLoopList = new List<Common>(); //轮循所有网络设备列表
        /// <summary>
        /// This port differs from the 6000 used by EndPoint and BusSocket.
        /// </summary>
        public static int Port = 5555;
    }
}
