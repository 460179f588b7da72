using System.Collections.Generic;

namespace ZalteRo
{
	/// <summary>
	/// Frames that arrive on the bus without being the reply a send is waiting for (a button pressed
	/// on a device, the hotel search answers, curtain and meter status) are kept here for the forms
	/// that poll for them. HDLUDP fills the queues from its receive callbacks.
	/// </summary>
	public static class UDPReceive
	{
		public class myQueueDefine
		{
			/// <summary>The whole frame as received, payload from index 25.</summary>
			public byte[] arayTmp;
			public string strSourceIP;
		}

		/// <summary>
		/// A queue nobody polls would otherwise grow for as long as the program runs; older frames
		/// are dropped beyond this many.
		/// </summary>
		private const int MaxQueued = 256;

		/// <summary>0xE5F6 / 0xE5F8: address of the device whose button was pressed, address changed.</summary>
		public static Queue<myQueueDefine> receiveQueueForMAC = new Queue<myQueueDefine>();
		/// <summary>0xE3E1 / 0x1F0D: curtain replies and status.</summary>
		public static Queue<myQueueDefine> receiveQueueForCurtain = new Queue<myQueueDefine>();
		/// <summary>0x204A: answers to the hotel module search broadcast (0x2049).</summary>
		public static Queue<myQueueDefine> receiveSeachBufferForHotel = new Queue<myQueueDefine>();
		/// <summary>0x1385: state reports of the meter/audio port gateway.</summary>
		public static Queue<myQueueDefine> receiveQueueForAudio = new Queue<myQueueDefine>();
		/// <summary>0x014B: security module log replies.</summary>
		public static Queue<myQueueDefine> receiveQueueForScurity = new Queue<myQueueDefine>();

		public static void ClearQueueDataForMAC()
		{
			lock (receiveQueueForMAC)
				receiveQueueForMAC.Clear();
		}

		public static void ClearQueueScurity()
		{
			lock (receiveQueueForScurity)
				receiveQueueForScurity.Clear();
		}

		/// <summary>
		/// Puts a received frame into the queue its opcode (bytes 21-22) belongs to; frames of other
		/// opcodes are not kept.
		/// </summary>
		public static void AddFrame(byte[] frame, string strSourceIP)
		{
			if (frame == null || frame.Length < 25) return;
			int opcode = frame[21] * 256 + frame[22];
			Queue<myQueueDefine> target = null;
			switch (opcode)
			{
				case 0xE5F6:
				case 0xE5F8:
					target = receiveQueueForMAC;
					break;
				case 0xE3E1:
				case 0x1F0D:
					target = receiveQueueForCurtain;
					break;
				case 0x204A:
					target = receiveSeachBufferForHotel;
					break;
				case 0x1385:
					target = receiveQueueForAudio;
					break;
				case 0x014B:
					target = receiveQueueForScurity;
					break;
				case 0xAEAE:
					CsConst.TakeAdvGatewayFileRequest(frame);
					return;
				case 0x5717:
					// A card lock interface reports its lock status (the end of FrmVingcard's refresh).
					CsConst.isReadVingcardLockStatusSucess = true;
					return;
			}
			if (target == null) return;
			myQueueDefine item = new myQueueDefine();
			item.arayTmp = frame;
			item.strSourceIP = strSourceIP;
			lock (target)
			{
				while (target.Count >= MaxQueued) target.Dequeue();
				target.Enqueue(item);
			}
		}
	}
}
