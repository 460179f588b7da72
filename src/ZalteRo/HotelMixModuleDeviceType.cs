/*
 * Holds fixed sets of integer device type codes, one public static array per capability or variant
 * group, so a device's code can be checked against each set. The sets overlap heavily, and the
 * code 13509 appears in every list that holds 3509 except the CRC list at the end.
 */
namespace ZalteRo
{
    class HotelMixModuleDeviceType
    {
		/// <summary>
		/// Union of the channel-only group {624, 628, 629, 10624} and every code in
		/// RENVETOJustRcuDeviceTypeList.
		/// </summary>
		public static int[] HDLRCUDeviceTypeLists = new int[] { 624, 628, 629, 3501, 3502, 3503, 3504, 3505, 3506, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 10624, 13509 };

		public static int[] RENVETOJustRcuDeviceTypeList = new int[] { 3501, 3502, 3503, 3504, 3505, 3506, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 13509 };

		/// <summary>
		/// RENVETOJustRcuDeviceTypeList with 3503 and 3504 removed; those two codes form
		/// RENVETOMxRCUDevieTypeLists instead.
		/// </summary>
		public static int[] RcuHas16RelaysIn22Chns = new int[] { 3501, 3502, 3505, 3506, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 13509 };

		public static int[] RENVETOMxRCUDevieTypeLists = new int[] { 3503, 3504 };

		public static int[] HDLRCUDeviceTypeHasHVACLists = new int[] { 3504, 3505, 3506, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 13509 };

		public static int[] HDLRCUDeviceTypeHasStairLists = new int[] { 3501, 3502, 3503, 3504, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 13509 };

		public static int[] HDLRCUDeviceTypeHasRS232ToBus = new int[] { 3503, 3504 };

		public static int[] HDLRCUDeviceTypeHas485ToBus = new int[] { 3504, 3508, 3509, 3516, 3521, 3522, 3523, 13509 };

		/// <summary>
		/// HDLRCUDeviceTypeWith232Mode plus 3527 and 3528.
		/// </summary>
		public static int[] HDLRCUDeviceTypeSpecial = new int[] { 3503, 3504, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 13509 };

		/// <summary>
		/// Same contents as HDLRCUDeviceTypeWith232Port; if one list is edited, the other must
		/// change with it to stay identical.
		/// </summary>
		public static int[] HDLRCUDeviceTypeWith232Mode = new int[] { 3503, 3504, 3508, 3509, 3516, 3521, 3522, 3523, 13509 };

		public static int[] HDLRCUDeviceTypeWith232Port = new int[] { 3503, 3504, 3508, 3509, 3516, 3521, 3522, 3523, 13509 };

		/// <summary>
		/// Has no code in common with HDLRCUDeviceTypeWith485Port, so a code matches at most one of
		/// the two.
		/// </summary>
		public static int[] HDLRCUDeviceTypeJustWith485 = new int[] { 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 13509 };

		public static int[] HDLRCUDeviceTypeWith485Port = new int[] { 3503, 3504 };

		public static int[] HDLRCUDeviceTypeSpecial3502 = new int[] { 3502 };

		/// <summary>
		/// The Special3521, Special3523, Special3527 and Special3528 lists nest, each a subset of
		/// the one before, so 3528 matches all four.
		/// </summary>
		public static int[] HDLRCUDeviceTypeSpecial3521 = new int[] { 3521, 3522, 3523, 3527, 3528 };

		public static int[] HDLRCUDeviceTypeSpecial3522 = new int[] { 3522 };

		public static int[] HDLRCUDeviceTypeSpecial3523 = new int[] { 3523, 3527, 3528 };

		public static int[] HDLRCUDeviceTypeSpecial3527 = new int[] { 3527, 3528 };

		public static int[] HDLRCUDeviceTypeSpecial3528 = new int[] { 3528 };

		public static int[] HDLRCUDeviceTypeHasLogic = new int[] { 3504 };

		public static int[] HDLRUCDeviceTypeStairSpecialLists = new int[] { 3509, 3516, 3521, 3522, 3523, 3527, 3528, 13509 };

		public static int[] HDLRCUhasDoorbellDeviceTypeLists = new int[] { 3503, 3504, 3505, 3506, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 13509 };

		/// <summary>
		/// Same contents as HDLRCUWithCombinationONAndOFFDeviceType.
		/// </summary>
		public static int[] HKRcuSpecialVersionDeviceTypeLists = new int[] { 3506, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 13509 };

		public static int[] HDLRCUWithCombinationONAndOFFDeviceType = new int[] { 3506, 3508, 3509, 3516, 3521, 3522, 3523, 3527, 3528, 13509 };

		public static int[] HDLRCUDeviceTypeJustChannel = new int[] { 624, 628, 629, 10624 };

		public static int[] HDLRCUDeviceTypeJustChannel628 = new int[] { 628 };

		public static int[] HDLRCUDeviceTypeJustChannel629 = new int[] { 629 };

		/// <summary>
		/// The only list that holds 3509 without 13509.
		/// </summary>
		public static int[] HasCheckCRCProblemRCUDeviceTypeList = new int[] { 3509 };
	}
}
