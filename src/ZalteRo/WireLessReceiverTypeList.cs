namespace ZalteRo
{
    public class WireLessReceiverTypeList
    {
        /// <summary>
        /// 59, 325 and 2009 are in the main list. 325 and 2009 also have their own special lists.
        /// 2000 appears only in a special list.
        /// </summary>
        public static int[] RENVETOWireLessReceiverTypeList = { 59, 325, 2009};//第一个59是 S/M/P-70A ，325是 SW-XR-RP7 无线接收模块 ，2009是 SW-YR-RP7  SW-WR-RP7
        public static int[] RENVETOWireLessReceiverTypeListSpecial325 = { 325 };//只有325是HDLWireLessReceiverTypeList支持接收特殊情况
        public static int[] RENVETOWireLessReceiverTypeListSpecial2000 = { 2000 };//只有2000是HDLWireLessReceiverTypeList支持接收特殊情况
        public static int[] RENVETOWireLessReceiverTypeListSpecial2009 = { 2009 };//只有2009是HDLWireLessReceiverTypeList支持接收特殊情况
    }
}
