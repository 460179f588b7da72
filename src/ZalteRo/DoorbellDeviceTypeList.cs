/*
 * Defines static int arrays of doorbell device-type IDs: minDoorBellDeviceType lists the doorbell
 * types, and every other array except minDoorBellDeviceTypeSpecialHint holds a subset of it that
 * flags a feature or an exclusion. Static fields are not serialized, so the Serializable attribute
 * carries none of this data.
 */
using System;

namespace ZalteRo
{
    [Serializable]
    public class DoorbellDeviceTypeList
    {
        public static int[] minDoorBellDeviceType = { 239, 241, 3054, 3056, 3059, 3067, 3070, 3071, 3072, 3073, 3074, 3075, 3077, 3081, 3082, 3083, 3084, 3089, 3091, 3092 };
        public static int[] minDoorBellDeviceTypeShowKeyInfo = { 3083 };//门铃设备显示按键位置
        public static int[] minDoorBellDeviceTypeWithoutColor = { 239, 3073, 3074, 3089, 3091 };//无颜色空闲不显示
        public static int[] minDoorBellDeviceTypeWithoutHotel = { 239, 3074, 3082, 3089 };//不支持酒店功能设备
        public static int[] minDoorBellDeviceTypeWithoutHotelAuthentication = { 239, 3073 };//不支持酒店功能设备id认证
        public static int[] minDoorBellDeviceTypeWithoutSensitivity = { 3077, 3081, 3082 };//没有灵敏度设备
        #region 可视门铃升级固件列表
        /// <summary>
        /// Each upgrade list wraps a single ID in an array, so it has the same shape as the
        /// multi-ID lists.
        /// </summary>
        public static int[] minDoorBellDeviceTypeSpecial239 = { 239 };
        public static int[] minDoorBellDeviceTypeSpecial3071 = { 3071 };
        public static int[] minDoorBellDeviceTypeSpecial3073 = { 3073 };
        /// <summary>
        /// Holds both 3073 and 3091, unlike the single-ID upgrade entries around it.
        /// </summary>
        public static int[] minDoorBellDeviceTypeSpecialTouchBell = { 3073, 3091 };
        public static int[] minDoorBellDeviceTypeSpecial3072 = { 3072 };
        public static int[] minDoorBellDeviceTypeSpecial3074 = { 3074 };
        public static int[] minDoorBellDeviceTypeSpecial3077 = { 3077 };
        public static int[] minDoorBellDeviceTypeSpecial3082 = { 3082 };
        public static int[] minDoorBellDeviceTypeSpecial3084 = { 3084 };
        public static int[] minDoorBellDeviceTypeSpecial3092 = { 3092 };
        public static int[] minDoorBellDeviceTypeSpecial3089 = { 3089 };
        #endregion
        /// <summary>
        /// Equals minDoorBellDeviceTypeWithoutColor without 239.
        /// </summary>
        public static int[] minDoorBellDeviceTypeHasWaitDelay = { 3073, 3074, 3089, 3091 };
        public static int[] minDoorBellSpecialColorDeviceType = { 3072, 3084, 3092 };//特殊颜色渐变设备
        /// <summary>
        /// Holds 3061, which minDoorBellDeviceType does not contain, so this list is not a subset
        /// of it.
        /// </summary>
        public static int[] minDoorBellDeviceTypeSpecialHint = { 3061, 3070, 3073 };
    }
}
