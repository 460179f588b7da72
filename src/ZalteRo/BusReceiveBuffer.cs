namespace ZalteRo
{
	/// <summary>
	/// The last reply matched by HDLUDP.AddBufToSndList (CsConst.myReceiveTmp): the whole frame as it
	/// came off the bus, payload from index 25, and the IP address it came from.
	/// </summary>
	public class BusReceiveBuffer
	{
		public byte[] myRevBuf = new byte[1200];
		public string SourceIP = "";
	}
}
