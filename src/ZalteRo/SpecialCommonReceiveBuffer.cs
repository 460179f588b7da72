/*
 * Passes a byte array to SpecialCommonReceiveBuffeChanged subscribers through SpecialChangedEvent;
 * without subscribers the call does nothing.
 */
namespace ZalteRo
{
	public class SpecialCommonReceiveBuffer
	{
		public event SpecialCommonReceiveBufferEventHandler SpecialCommonReceiveBuffeChanged;

		public void SpecialChangedEvent(byte[] t)
		{
			if(SpecialCommonReceiveBuffeChanged != null)
					SpecialCommonReceiveBuffeChanged(t);
		}
	}
}
