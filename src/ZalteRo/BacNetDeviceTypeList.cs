/*
 * Holds a public static array with a single device type number.
 */
namespace ZalteRo
{
  internal class BacNetDeviceTypeList
  {
    public static int[] RENVETOBacNetDeviceTypeList = new int[1]
    {
      1023
    };
  }
}
