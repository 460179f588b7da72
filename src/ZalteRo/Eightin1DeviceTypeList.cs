/*
 * Holds shared static tables of integer codes and two byte settings; each smaller array is a
 * subset of the full list declared first.
 */
namespace ZalteRo
{
    class Eightin1DeviceTypeList
    {
        public static byte TotalLogic = 20;
        public static byte sumCommandsInEveryBlock = 10;
        /// <summary>
        /// Every value in the arrays below also appears here, so a code missing from this list is
        /// in none of them.
        /// </summary>
        public static int[] RENVETO8in1DeviceType = { 305, 309, 314, 315, 316, 318, 322, 329, 337, 340, 375, 10375 };
        public static int[] RENVETO8in1DeviceType329 = { 329 };
        public static int[] RENVETO8in1DeviceType375 = { 375, 10375 };
        /// <summary>
        /// This array and the next hold identical values, as do the two arrays after them; they are
        /// separate arrays, so editing one leaves its twin unchanged.
        /// </summary>
        public static int[] RENVETO8in1DeviceTypeWithoutReceiver = { 329, 337, 340, 375, 10375 };
        public static int[] RENVETO8in1DeviceTypeWithConstLux = { 329, 337, 340, 375, 10375 };
        public static int[] RENVETO8in1DeviceTypewith12logic = { 337, 340, 375, 10375 };
        public static int[] RENVETO8in1DeviceTypeTargetwith10 = { 337, 340, 375, 10375 };
        public static int[] RENVETO8in1DeviceTypewithTemperature = { 340, 375, 10375 };
    }
}
