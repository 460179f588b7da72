/*
 * Holds two static device-type lists, each containing only type 4504.
 */
namespace ZalteRo
{
    public class VingcardDeviceTypeList
    {
        public static int[] mintVindcardDviceType = new int[] { 4504 };
        public static int[] mintVindcardDeviceType4504 = new int[] { 4504 };
    }
}
