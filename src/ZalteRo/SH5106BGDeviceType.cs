/*
 * Groups integer device-type codes into static arrays: one holding every code, and smaller ones
 * selecting a single code or a pair.
 */
namespace ZalteRo
{
	internal class SH5106BGDeviceType
	{

		/// <summary>
		/// Every code in the arrays below appears here; 4511 does not.
		/// </summary>
		public static int[] AllSH5106BGDeviceType = new int[]{4508, 4509, 4510, 4512, 4513, 4514, 4515, 4516};

		public static int[] SH5106BGDeviceType4508 = new int[]{4508};

		public static int[] ACM485500DeviceType = new int[]{4509};

		/// <summary>
		/// Unlike its neighbours, this array holds two codes, 4510 and 4516.
		/// </summary>
		public static int[] SH5106BGDeviceType4510 = new int[]{4510, 4516};

		public static int[] SH5106BGDeviceType4512 = new int[]{4512};

		public static int[] SH5106BGDeviceType4513 = new int[]{4513};

		public static int[] SH5106BGDeviceType4514 = new int[]{4514};

		public static int[] SH5106BGDeviceType4515 = new int[]{4515};
	}

}
