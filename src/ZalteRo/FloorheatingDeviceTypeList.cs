/*
 * Static arrays of floor-heating device type codes in overlapping groups; a code such as 207
 * appears in five of them.
 */
namespace ZalteRo
{
	internal class FloorheatingDeviceTypeList
	{
		/// <summary>
		/// Union of the G1 and G2 lists below.
		/// </summary>
		public static int[] RENVETOFloorHeatingDeviceType = new int[]{210, 211, 208,209,207,10207};
		public static int[] RENVETOFloorHeatingDeviceType209 = new int[] {209};
		public static int[] RENVETOFloorHeatingG1DeviceType = new int[] {210};
		public static int[] RENVETOFloorHeatingG2DeviceType = new int[] {211, 208, 209,207,10207};
		public static int[] RENVETOFloorHeatingG2HaPumpDeviceType = new int[] {207,208,10207};
		public static int[] RENVETOFloorHeatingDayNightPWMDeviceType = new int[] {207,10207};
		/// <summary>
		/// Same codes as the G2 list, but a separate array.
		/// </summary>
		public static int[] RENVETOFloorHeatingWithOutDoorDeviceType = new int[] {211, 208, 209,207,10207};
		
	}
}
