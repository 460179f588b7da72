/*
 * Device-type sets that Camera checks: 9000–9003 get the credential part, 9020 gets the NVR camera
 * list, and cameraThirdPartDeviceType holds all five.
 */
using System;
using System.Windows.Forms;

namespace ZalteRo
{

    class CameraNvrDeviceType
    {
        public const Byte cameraNvrBigType = 0x0f;
        public const Byte cameraSmallType = 0x00;
        public const Byte nvrSmallType = 0x01;

        public static int[] cameraThirdPartDeviceType = new int[] { 9000, 9001, 9002, 9003, 9020 };
        public static int[] cameraThirdPartDeviceTypeJustWithNetwork = new int[] { 9000, 9001, 9002, 9003 };
        public static int[] nvrThridPartDeviceType = new int[] { 9020 };

    }
}
