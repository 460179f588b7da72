/*
 * Groups controller device type codes into feature sets, each a plain public static array of int
 * codes, and holds the localized names of the room status scenes. The full controller list has 15
 * codes; the two door bell arrays hold the same 14 codes, which are that list without 34. The
 * 51-channel and 120-channel dry contact lists share no code, and both logic codes, 3524 and 3526,
 * also appear in the 120-channel list. The dry-out brightness codes straddle those groups: 3513 is
 * in the 51-channel list and 3519 in the 120-channel list.
 */
using System;

using ZalteRo;

namespace ZalteRo
{
    /// <summary>
    /// The class has no access modifier, so it is internal to the assembly. All fields are set by
    /// static initializers when the type is first used. The 13 scene names are read then from the
    /// "public" section of the default INI reader, keys 03090 to 03102 in order, with an empty
    /// string where a key is missing. They are not read again, so the reader behind
    /// CsConst.mstrINIDefault must be usable before first access. The arrays are not readonly, so a
    /// write through any of these fields is seen by every caller.
    /// </summary>
    class HotelHostDeviceTypeList
    {
        /// <summary>
        /// 房態控制器Device Type 清單
        /// </summary>
        public static int[] RENVETOHotelHostModuleDeviceTypeLists = new int[] 
        { 
            34,
            3500,
            3507,
            3510,
            3511,
            3512,
            3513,
            3514,
            3515,
            3518,
            3519,
            3520,
            3524,
            3526,
            13512
        };

        /// <summary>
        /// 房態控制器Device Type Dry Out Brightness功能清單
        /// </summary>
        public static int[] HotelHostDryOutBrightnessWithRange = new int[] 
        { 
            3513, 3519
        };


        /// <summary>
        /// 房態控制器不含DRY功能的Device Type清單
        /// </summary>
        public static int[] HotelHostWithoutDryDeviceTypeList = new int[] 
        {   
            34,
            3515,
        };


        /// <summary>
        ///  No Chns功能群清單
        /// </summary>
        public static int[] HotelHostWithoutChnsDeviceTypeList = new int[] 
        {   
            3507
        };


        /// <summary>
        ///  Door Bell 功能群Device Type清單
        /// </summary>
        public static int[] HotelHostWithDoorBellSetting = new int[] 
        { 
            3500, 
            3507, 
            3510,
            3511,
            3512,
            3513,
            3514,
            3515,
            3518,
            3519,
            3520,
            3524,
            3526,
            13512
        };

        /// <summary>
        /// Door Bell 功能 狀態回傳時可回傳的目標 Device Type 清單
        /// </summary>
        public static int[] HotelHostWithDoorBellStatusTargetSetting = new int[] 
        { 
            3500, 
            3507, 
            3510,
            3511,
            3512,
            3513,
            3514,
            3515,
            3518,
            3519,
            3520,
            3524,
            3526,
            13512
        };


        /// <summary>
        /// 房態控制器Device Type 是51-CH Dry Contact L/V/V+
        /// </summary>
        public static int[] HotelHostHas51DryChnsDeviceTypeList = new int[] 
        { 
            3507,
            3513
        };



        /// <summary>
        /// 房態控制器Device Type 是120-CH Dry Contact L/V/V+
        /// </summary>
        public static int[] HotelHostHas120DryChnsDeviceTypeList = new int[] 
        { 
            3518,
            3519,
            3520,
            3524,
            3526
        };


        /// <summary>
        /// 房態控制器含Logic功能的Device Type清單
        /// </summary>
        public static int[] HotelHostHasLogicDeviceTypeList = new int[] 
        { 
            3524,
            3526
        };



        /// <summary>
        /// 房態場景名稱清單
        /// </summary>
        public static string[] HotelRoomStatusWithSceneList = new string[] 
        { 
            CsConst.mstrINIDefault.IniReadValue("public", "03090", ""),
            CsConst.mstrINIDefault.IniReadValue("public", "03091", ""),
            CsConst.mstrINIDefault.IniReadValue("public", "03092", ""),
            CsConst.mstrINIDefault.IniReadValue("public", "03093", ""),
            CsConst.mstrINIDefault.IniReadValue("public", "03094", ""),
            CsConst.mstrINIDefault.IniReadValue("public", "03095", ""),
            CsConst.mstrINIDefault.IniReadValue("public", "03096", ""),
            CsConst.mstrINIDefault.IniReadValue("public", "03097", ""),
            CsConst.mstrINIDefault.IniReadValue("public", "03098", ""),
            CsConst.mstrINIDefault.IniReadValue("public", "03099", ""),
            CsConst.mstrINIDefault.IniReadValue("public", "03100", ""),
            CsConst.mstrINIDefault.IniReadValue("public", "03101", ""),
            CsConst.mstrINIDefault.IniReadValue("public", "03102", "")
        };

    }
}
