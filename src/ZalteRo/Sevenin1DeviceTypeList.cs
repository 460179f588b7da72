/*
 * Holds shared static tables of numeric device type codes, grouped into overlapping lists, plus
 * two byte-sized counts.
 */
namespace ZalteRo
{
    class Sevenin1DeviceTypeList
    {
        public static byte TotalLogic = 24;

        public static byte sumCommandsInEveryBlock = 20;

        public static int[] RENVETO7in1DeviceType = { 312, 328, 336, 10336 };

        public static int[] RENVETO7in1DeviceTypeWithConstBright = { 328, 336, 10336 };

        /// <summary>
        /// Same contents as RENVETO7in1DeviceType336, but a separate mutable array, so changing one
        /// leaves the other unchanged.
        /// </summary>
        public static int[] RENVETO7in1DeviceTypeWith12Logic = { 336, 10336 };

        public static int[] RENVETO7in1DeviceType336 = { 336, 10336 };

        public static int[] RENVETO7in1DeviceType328 = { 328 };
    }
}
