/*
 * Empty subclass of HDLUDP, adding only a parameterless constructor.
 */
namespace ZalteRo
{
	using System.Net.Sockets;

	class RENVETOSend : HDLUDP
	{
		public RENVETOSend()
		{
		}
	}
}
