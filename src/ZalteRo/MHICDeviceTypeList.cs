/*
 * Holds public static, mutable integer arrays that group device type codes into capability sets;
 * one code can sit in several sets, e.g. 3080 appears in five.
 */
using System.Windows.Forms;

namespace ZalteRo {
    public class MHICDeviceTypeList {
        public static int[] RENVETOCardReaderDeviceType = { 3057, 3058, 3062, 3063, 3064, 3065, 3066, 3068, 3069, 3076, 3078, 3079, 3080, 3085,3086,4507,4800 };
        /// <summary>
        /// Every code here also appears in the card reader list above.
        /// </summary>
        public static int[] RENVETOCardReaderDeviceTypeShowKeyInfo = { 3064, 3065, 3068, 3069, 3076, 3078, 3080, 3085, 3086, 4800 };

        /// <summary>
        /// A subset of the card reader list.
        /// </summary>
        public static int[] RENVETOHasColorSettingAndRGBDeviceType = { 3076, 3078, 3080, 3085 };
        public static int[] withdownBasicInfoDeviceType = { 4800 };

        public static int[] DoorLockSpecialDeviceType = { 4507 };//没有共用电流检测，绑定线路!

        public static int[] CardReaderSpecialDevice3508 = { 3508 };//无颜色，信号灯，模式闪烁，按键背光灯!
        public static int[] WithdownBacklightDeviceType = { 3080 };//按键背光灯
        public static int[] WithdownDoubleClickDeviceType = { 3078, 3080, 4507 };
    }
}
