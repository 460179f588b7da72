/*
 * Holds the shared static list of door lock device-type IDs.
 */
namespace ZalteRo
{
    public class DoorLockDeviceType
    {
        public static int[] minDoorlockDeviceType = { 4506 };
    }
}
