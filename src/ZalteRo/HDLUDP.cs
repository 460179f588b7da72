using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ZalteRo
{
	/// <summary>
	/// The bus over UDP. A frame is laid out as:
	///   0-3   IP address of the sender
	///   4-15  frame marker (FrameMarker)
	///   16    length of bytes 16 to the end (11 + payload), 0xFF for a big packet whose length is
	///         the datagram's
	///   17-18 source subnet and device, 19-20 source device type (high byte first)
	///   21-22 opcode (high byte first), 23-24 target subnet and device (255/255 = all)
	///   25-   payload, then two check bytes: CRC-16/CCITT over bytes 16 up to the check bytes.
	/// A reply carries the request's opcode plus one and comes from the request's target.
	/// Addresses and ports come from the [Network] section of ini\Default.ini.
	/// </summary>
	public class HDLUDP
	{
		#region opcodes
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_DOORBELL_CONFIG_INFOR = 0x1390;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_UVPANELSTATUSTWO = 0x02E0;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_PANELKEYMODE = 0x1392;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_PANELKEYMSGSENDDELAYTIME = 0x1394;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_INCHENALBLE = 0x139C;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_MINOUTBRIGHTENABLE = 0x009F;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_GENERALSET = 0x0014;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_DIMOREBINARY = 0x0039;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_DIMREC = 0x003A;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_SBINARY = 0x003B;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_SOUTBRIGHT = 0x003D;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_OUTCH_HOTELOUTBRIGHT = 0x0134;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_LIGHT_REMARK = 0x036F;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_LIGHT_ONOFFDELAY = 0x1396;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_DMX512_RESTORETIME = 0x1038;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_CUSTOMSCENE = 0x1398;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_PANELTARGET = 0x139A;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_VIRTUALBUTTONSTATUS = 0x13A0;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_VIRTUALONOFFBUTTONSTATUS = 0x13A2;
		public const int MHRCU_MACRO_READ_HOTEL_ROOM_SINGLEVIRTUALBUTTONSETTING = 0x13A4;
		#endregion

		#region settings
		/// <summary>Port of the bus on both sides ([Network] BusPort).</summary>
		public static int BusUDPPort = ReadIniInt("BusPort", 6000);
		/// <summary>Port of the hotel module search ([Network] HotelPort).</summary>
		public static int HotelUDPPort = ReadIniInt("HotelPort", 6688);
		/// <summary>Where frames are sent ([Network] BroadcastIP). Loopback unless set otherwise.</summary>
		public static string BroadcastIP = ReadIniString("BroadcastIP", "127.0.0.2");
		/// <summary>Whether a request that asked for it shows the time-out message when no reply comes (unattended runs turn it off).</summary>
		public static bool ShowTimeOutMessage = true;
		/// <summary>Milliseconds one attempt waits for its reply ([Network] TimeOut).</summary>
		public static int ReplyTimeOut = ReadIniInt("TimeOut", 800);
		/// <summary>Attempts of a send whose resend flag is set ([Network] Retries).</summary>
		public static int SendRetries = ReadIniInt("Retries", 3);

		/// <summary>The program's own address and type on the bus, written as the source of its frames.</summary>
		public const byte MySubnetID = 0xFE;
		public const byte MyDeviceID = 0xFE;
		public const int MyDeviceType = 0xFFFE;

		public static readonly byte[] FrameMarker = { 0x5A, 0x41, 0x4C, 0x54, 0x45, 0x52, 0x4F, 0x42, 0x55, 0x53, 0x5A, 0xA5 };
		#endregion

		public Socket hjSocket;
		public Socket HotelSocket;
		public byte[] asyncRevBuf = new byte[1200];
		public byte[] HotelasyncRevBuf = new byte[1200];

		private IPAddress localAddress = IPAddress.Loopback;
		private readonly object sendLock = new object();
		private readonly object matchLock = new object();
		private readonly AutoResetEvent replyArrived = new AutoResetEvent(false);
		private bool waiting;
		private int waitOpcode;
		private byte waitSubnet, waitDevice;

		private static string IniPath
		{
			get { return Application.StartupPath + "\\ini\\Default.ini"; }
		}

		private static string ReadIniString(string key, string def)
		{
			try
			{
				string s = new IniFile(IniPath).IniReadValue("Network", key, def);
				return string.IsNullOrEmpty(s) ? def : s.Trim();
			}
			catch
			{
				return def;
			}
		}

		private static int ReadIniInt(string key, int def)
		{
			int v;
			return int.TryParse(ReadIniString(key, def.ToString()), out v) ? v : def;
		}

		/// <summary>
		/// Opens the bus socket on localIP at the bus port and the hotel socket on localIP at the
		/// hotel port, and starts receiving on both. Calling it again closes and reopens them.
		/// </summary>
		public void IniTheSocket(string localIP)
		{
			IPAddress ip;
			if (!IPAddress.TryParse(localIP ?? "", out ip)) ip = IPAddress.Loopback;
			localAddress = ip;
			if (hjSocket != null) { try { hjSocket.Close(); } catch { } }
			if (HotelSocket != null) { try { HotelSocket.Close(); } catch { } }

			hjSocket = OpenSocket(ip, BusUDPPort);
			HotelSocket = OpenSocket(ip, HotelUDPPort);

			EndPoint ep = new IPEndPoint(IPAddress.Any, 0);
			hjSocket.BeginReceiveFrom(asyncRevBuf, 0, asyncRevBuf.Length, SocketFlags.None, ref ep, new AsyncCallback(OnRecvCallback), "udp");
			EndPoint ep1 = new IPEndPoint(IPAddress.Any, 0);
			HotelSocket.BeginReceiveFrom(HotelasyncRevBuf, 0, HotelasyncRevBuf.Length, SocketFlags.None, ref ep1, new AsyncCallback(HotelOnRecvCallback), "udp");
		}

		private static Socket OpenSocket(IPAddress ip, int port)
		{
			Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
			s.EnableBroadcast = true;
			s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
			s.Bind(new IPEndPoint(ip, port));
			return s;
		}

		public void OnRecvCallback(IAsyncResult ar)
		{
			ReceiveOne(hjSocket, asyncRevBuf, ar, new AsyncCallback(OnRecvCallback));
		}

		public void HotelOnRecvCallback(IAsyncResult ar)
		{
			ReceiveOne(HotelSocket, HotelasyncRevBuf, ar, new AsyncCallback(HotelOnRecvCallback));
		}

		private void ReceiveOne(Socket s, byte[] buf, IAsyncResult ar, AsyncCallback again)
		{
			if (s == null) return;
			byte[] frame = null;
			EndPoint from = new IPEndPoint(IPAddress.Any, 0);
			try
			{
				int n = s.EndReceiveFrom(ar, ref from);
				frame = new byte[n];
				Array.Copy(buf, 0, frame, 0, n);
			}
			catch (ObjectDisposedException)
			{
				return;
			}
			catch (SocketException)
			{
				// A port-unreachable report from an earlier send; receiving goes on.
			}
			try
			{
				EndPoint ep = new IPEndPoint(IPAddress.Any, 0);
				s.BeginReceiveFrom(buf, 0, buf.Length, SocketFlags.None, ref ep, again, "udp");
			}
			catch (ObjectDisposedException)
			{
			}
			catch (SocketException)
			{
			}
			if (frame != null && !from.Equals(s.LocalEndPoint))
				DealWithFrame(frame, ((IPEndPoint)from).Address.ToString());
		}

		/// <summary>
		/// Checks a received frame, hands it to the UDPReceive queues and, when it is the reply the
		/// current send waits for, copies it into CsConst.myReceiveTmp and wakes the sender.
		/// </summary>
		private void DealWithFrame(byte[] frame, string sourceIP)
		{
			if (!IsValidFrame(frame, frame.Length)) return;
			UDPReceive.AddFrame(frame, sourceIP);

			lock (matchLock)
			{
				if (!waiting) return;
				int opcode = frame[21] * 256 + frame[22];
				if (opcode != ((waitOpcode + 1) & 0xFFFF)) return;
				bool toAll = waitSubnet == 0xFF && waitDevice == 0xFF;
				if (!toAll && (frame[17] != waitSubnet || frame[18] != waitDevice)) return;
				if (!ParamsMatch(frame)) return;

				byte[] dest = CsConst.myReceiveTmp.myRevBuf;
				if (dest == null || dest.Length < 1200) dest = CsConst.myReceiveTmp.myRevBuf = new byte[1200];
				Array.Clear(dest, 0, dest.Length);
				Array.Copy(frame, 0, dest, 0, Math.Min(frame.Length, dest.Length));
				CsConst.myReceiveTmp.SourceIP = sourceIP;
				waiting = false;
				replyArrived.Set();
			}
		}

		/// <summary>
		/// isCheckF5orF8 wants 0xF8 or 0xF5 as the first payload byte; IsCheckParamN wants the first
		/// N payload bytes (after the 0xF8/0xF5 when that is checked too) to be bytParam1..N.
		/// </summary>
		private static bool ParamsMatch(byte[] frame)
		{
			// A big packet that starts with the length of what follows it (the advanced gateway's
			// file replies) is checked after those two bytes.
			int at = frame[16] == 0xFF && frame.Length > 28 && frame[25] * 256 + frame[26] == frame.Length - 29 ? 27 : 25;
			if (CsConst.isCheckF5orF8)
			{
				if (frame.Length <= at + 2 || (frame[at] != 0xF8 && frame[at] != 0xF5)) return false;
				at++;
			}
			int n = 0;
			if (CsConst.IsCheckParam5) n = 5;
			else if (CsConst.IsCheckParam4) n = 4;
			else if (CsConst.IsCheckParam3) n = 3;
			else if (CsConst.IsCheckParam2) n = 2;
			else if (CsConst.IsCheckParam1) n = 1;
			byte[] want = { CsConst.bytParam1, CsConst.bytParam2, CsConst.bytParam3, CsConst.bytParam4, CsConst.bytParam5 };
			for (int i = 0; i < n; i++)
			{
				if (frame.Length <= at + i + 2 || frame[at + i] != want[i]) return false;
			}
			return true;
		}

		public static bool IsValidFrame(byte[] frame, int length)
		{
			if (frame == null || length < 27 || frame.Length < length) return false;
			for (int i = 0; i < FrameMarker.Length; i++)
				if (frame[4 + i] != FrameMarker[i]) return false;
			if (frame[16] != 0xFF && frame[16] + 16 != length) return false;
			int crc = Crc16(frame, 16, length - 18);
			return frame[length - 2] == (byte)(crc >> 8) && frame[length - 1] == (byte)crc;
		}

		/// <summary>CRC-16/CCITT (polynomial 0x1021, start 0) of count bytes from offset.</summary>
		public static int Crc16(byte[] data, int offset, int count)
		{
			int crc = 0;
			for (int i = offset; i < offset + count; i++)
			{
				crc ^= data[i] << 8;
				for (int b = 0; b < 8; b++)
					crc = (crc & 0x8000) != 0 ? ((crc << 1) ^ 0x1021) & 0xFFFF : (crc << 1) & 0xFFFF;
			}
			return crc;
		}

		/// <summary>
		/// Builds a frame from the given source to the given target. A payload too long for the
		/// length byte makes a big packet even when bigPacket is false.
		/// </summary>
		public static byte[] BuildFrame(IPAddress senderIP, byte srcSubnet, byte srcDevice, int srcType, int opcode,
			byte subnet, byte device, byte[] payload, bool bigPacket)
		{
			int n = payload == null ? 0 : payload.Length;
			byte[] frame = new byte[27 + n];
			byte[] ip = senderIP.GetAddressBytes();
			Array.Copy(ip, 0, frame, 0, 4);
			Array.Copy(FrameMarker, 0, frame, 4, FrameMarker.Length);
			frame[16] = (bigPacket || n + 11 >= 0xFF) ? (byte)0xFF : (byte)(n + 11);
			frame[17] = srcSubnet;
			frame[18] = srcDevice;
			frame[19] = (byte)(srcType >> 8);
			frame[20] = (byte)srcType;
			frame[21] = (byte)(opcode >> 8);
			frame[22] = (byte)opcode;
			frame[23] = subnet;
			frame[24] = device;
			if (n > 0) Array.Copy(payload, 0, frame, 25, n);
			int crc = Crc16(frame, 16, 9 + n);
			frame[25 + n] = (byte)(crc >> 8);
			frame[26 + n] = (byte)crc;
			return frame;
		}

		private IPEndPoint BusEndPoint(string devIP, int port)
		{
			// A device's own address is used only when it is on this machine; anything else goes to
			// the configured bus address.
			IPAddress ip;
			if (!string.IsNullOrEmpty(devIP) && IPAddress.TryParse(devIP.Trim(), out ip) && IPAddress.IsLoopback(ip)
				&& !ip.Equals(localAddress))
				return new IPEndPoint(ip, port);
			if (!IPAddress.TryParse(BroadcastIP, out ip)) ip = IPAddress.Loopback;
			return new IPEndPoint(ip, port);
		}

		public bool AddBufToSndList(byte[] arayBuf, int opcode, int subnet, int device, bool bigPacket,
			bool showTimeOut, bool resend, bool wireless)
		{
			return AddBufToSndList(arayBuf, opcode, subnet, device, bigPacket, showTimeOut, resend, wireless, false, "");
		}

		public bool AddBufToSndList(byte[] arayBuf, int opcode, int subnet, int device, bool bigPacket,
			bool showTimeOut, bool resend, bool wireless, string devIP)
		{
			return AddBufToSndList(arayBuf, opcode, subnet, device, bigPacket, showTimeOut, resend, wireless, false, devIP);
		}

		/// <summary>
		/// Sends the frame to subnet/device and waits for its reply (opcode + 1 from that device, or
		/// from any device for 255/255, passing the CsConst parameter checks). The reply is left in
		/// CsConst.myReceiveTmp. With resend each attempt that times out is sent again, up to
		/// SendRetries attempts; wireless devices and longWait get longer waits. Returns whether the
		/// reply came.
		/// </summary>
		public bool AddBufToSndList(byte[] arayBuf, int opcode, int subnet, int device, bool bigPacket,
			bool showTimeOut, bool resend, bool wireless, bool longWait, string devIP)
		{
			return SendAndWait(arayBuf, opcode, (byte)subnet, (byte)device, bigPacket, showTimeOut, resend, wireless, longWait, devIP);
		}

		bool SendAndWait(byte[] arayBuf, int opcode, byte subnet, byte device, bool bigPacket,
			bool showTimeOut, bool resend, bool wireless, bool longWait, string devIP)
		{
			if (hjSocket == null) IniTheSocket(CsConst.myLocalIP);
			byte[] frame = BuildFrame(localAddress, MySubnetID, MyDeviceID, MyDeviceType, opcode, subnet, device, arayBuf, bigPacket);
			IPEndPoint target = BusEndPoint(devIP, BusUDPPort);
			int wait = ReplyTimeOut * (wireless ? 2 : 1) * (longWait ? 3 : 1);
			int attempts = resend ? Math.Max(1, SendRetries) : 1;
			bool got = false;

			lock (sendLock)
			{
				lock (matchLock)
				{
					waitOpcode = opcode;
					waitSubnet = subnet;
					waitDevice = device;
					waiting = true;
					replyArrived.Reset();
				}
				for (int i = 0; i < attempts && !got; i++)
				{
					try
					{
						hjSocket.SendTo(frame, target);
					}
					catch (SocketException)
					{
					}
					got = replyArrived.WaitOne(wait);
				}
				lock (matchLock)
				{
					waiting = false;
				}
			}

			if (!got && showTimeOut && ShowTimeOutMessage)
			{
				MessageBox.Show(string.Format("{0}-{1}  0x{2:X4}  Time out!", subnet, device, opcode), "",
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			return got;
		}

		/// <summary>
		/// Sends a frame on the hotel socket to the hotel port of the bus address (the module search
		/// 0x2049 goes to 255/255). Answers arrive in UDPReceive.receiveSeachBufferForHotel; nothing
		/// is waited for here.
		/// </summary>
		public void AddBufToSndList2(byte[] arayBuf, int opcode, byte subnet, byte device, bool bigPacket)
		{
			if (HotelSocket == null) IniTheSocket(CsConst.myLocalIP);
			byte[] frame = BuildFrame(localAddress, MySubnetID, MyDeviceID, MyDeviceType, opcode, subnet, device, arayBuf, bigPacket);
			try
			{
				HotelSocket.SendTo(frame, BusEndPoint("", HotelUDPPort));
			}
			catch (SocketException)
			{
			}
		}

		/// <summary>Pauses the calling thread for the given milliseconds between two sends.</summary>
		public static void TimeBetwnNext(int intTime)
		{
			TimeBetwnNext(intTime, false);
		}

		/// <summary>
		/// Pauses intTime milliseconds; with isDoEvents the window messages of the calling (UI)
		/// thread are handled meanwhile so the form keeps painting.
		/// </summary>
		public static void TimeBetwnNext(int intTime, bool isDoEvents)
		{
			if (intTime <= 0) return;
			if (!isDoEvents)
			{
				Thread.Sleep(intTime);
				return;
			}
			DateTime until = DateTime.Now.AddMilliseconds(intTime);
			while (DateTime.Now < until)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		/// <summary>The bytes of a remark text as devices keep them (GB2312); null gives no bytes.</summary>
		public static byte[] StringToByte(string str)
		{
			if (str == null) return new byte[0];
			return Encoding.GetEncoding("gb2312").GetBytes(str);
		}
	}
}
