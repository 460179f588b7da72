/*
 * Holds fixed sets of integer device-type codes as public static arrays, one set per trait or
 * handling group. The class has no methods, so it only supplies data. The first array is the
 * widest set, but other sets hold codes it lacks. The sets overlap freely, so one code can belong
 * to many groups at once.
 */
namespace ZalteRo
{
    class Rs232DeviceTypeList
    {
        /// <summary>
        /// This is the widest set, yet 1005, 1006, 1021 to 1023, 1032, 1036 and 1064 appear in sets
        /// below but not here.
        /// </summary>
        public static int[] RENVETORs232DeviceType = {29, 1004, 1007, 1008, 1009, 1013, 1014, 1016, 1017, 1018, 1019, 1020, 1024, 1027, 1028, 1029, 1030, 1031, 1033, 1034, 1035, 1037, 1039, 1040, 1041, 1042, 1045, 1058, 1061, 1062, 1063, 1065, 1070, 1071, 1072, 1074, 1077, 8000, 11033 };
        /// <summary>
        /// Includes 1064, which the first array lacks.
        /// </summary>
        public static int[] Rs233AcConvertorGateway = { 1064, 1040, 1041, 1045, 1061, 1070, 1072 };
        public static int[] DakinBacknetGateway = { 29 };
        public static int[] Rs232ommaxConvertorGateway ={ 1039 };
        public static int[] Rs232FilterConvertorGateway = { 1033, 1065, 1077, 11033 };
        /// <summary>
        /// The mode sets are not disjoint: 1018 and 1027 are here and also in the mode-3 set.
        /// Likewise, 1004 sits in both the mode-4 set and the without-mode set.
        /// </summary>
        public static int[] Rs232NarmalModeDeviceType= { 1017, 1018, 1020, 1027, 1029, 1030, 1031, 1032, 1034, 1035, 1036, 1040, 1071, 1074,1058 };
        public static int[] Rs232Mode2DeviceType = { 1019, 1033, 1065, 11033, 1039};
        public static int[] Rs232Mode3DeviceType = { 1014, 1018, 1027 };
        public static int[] Rs232Mode4DeviceType = { 1008, 1009, 1013, 1016, 1004};
        public static int[] R2s32HasIPNetworkDevType = {29, 1013, 1014, 1018, 1024, 1027, 1037};
        /// <summary>
        /// Every code here is also in the mode-3 set.
        /// </summary>
        public static int[] RS232DeviceListWithReply = { 1018, 1027 };
        /// <summary>
        /// Every code here is also in the next set, which adds 1006 to 1009 and 1013.
        /// </summary>
        public static int[] RS232DeviceLisRS232tWith200CMD = {  1014, 1016, 1018, 1019, 1027, 1033, 1065, 11033, 1077 };
        /// <summary>
        /// This set holds codes not in RENVETORs232DeviceType, such as 1006, so do not assume
        /// every code here is in that master list.
        /// </summary>
        public static int[] RS232DeviceLisRS232TargettWith20 = { 1006, 1007, 1008, 1009, 1013, 1014, 1016, 1018, 1019, 1027, 1033, 1065, 11033, 1077 };
        public static int[] RS232SpecialDeviceTypeAs1005 = { 1005 };
        public static int[] RS232SpecialDeviceTypeAs1017 = { 1017 };
        public static int[] RS232SpecialDeviceTypeAs1018 = { 1018 };
        public static int[] RS232SpecialDeviceTypeAs1019 = { 1019 };
        /// <summary>
        /// Despite its name, this set also holds 1074, which has its own single-code set below as
        /// well.
        /// </summary>
        public static int[] RS232SpecialDeviceTypeAs1020 = { 1020, 1074 };
        public static int[] RS232SpecialDeviceTypeAs1027 = { 1027 };
        public static int[] RS232SpecialDeviceTypeAs1028 = { 1028 };
        public static int[] RS232SpecialDeviceTypeAs1029 = { 1029 };
        public static int[] RS232SpecialDeviceTypeAs1030 = { 1030 };
        public static int[] RS232SpecialDeviceTypeAs1031 = { 1031 };
        public static int[] RS232SpecialDeviceTypeAs1032 = { 1032 };
        public static int[] RS232SpecialDeviceTypeAs1034 = { 1034 };
        public static int[] RS232SpecialDeviceTypeAs1035 = { 1035 };
        public static int[] RS232SpecialDeviceTypeAs1036 = { 1036 };
        public static int[] RS232SpecialDeviceTypeAs1039 = { 1039 };
        public static int[] RS232SpecialDeviceTypeAs1040 = { 1040 };
        public static int[] RS232SpecialDeviceTypeAs1070 = { 1070 };
        public static int[] RS232SpecialDeviceTypeAs1071 = { 1071 };
        public static int[] RS232SpecialDeviceTypeAs1072 = { 1072 };
        public static int[] RS232SpecialDeviceTypeAs1074 = { 1074 };
        public static int[] RS232SpecialDeviceType1062 = { 1062 };   
        public static int[] RS232SpecialDeviceTypeAs8000 = { 8000 };
        public static int[] RS232DeviceTypeWithoutMode = { 29, 1004, 1028, 1037, 1042, 1063, 8000 };
        /// <summary>
        /// The single-code sets for 1045, 1061, 1070 and 1072 each hold one member of this set.
        /// </summary>
        public static int[] RS232SpecialDeviceTypeAsLF = { 1041, 1045, 1061, 1070, 1072 }; 
        /// <summary>
        /// Matches the filter gateway set minus 1077, which gets its own set on the next line.
        /// </summary>
        public static int[] RS232SpecialDeviceTypeAs1033 = { 1033, 1065, 11033 };
        public static int[] RS232Generation4StandardModule = { 1077 };
        public static int[] RS232SpecialDeviceTypeAs1045 = { 1045 };
        public static int[] RS232SpecialDeviceTypeAsLF1061 = { 1061 }; 
        /// <summary>
        /// Shares 1034, 1035 and 1058 with the next set.
        /// </summary>
        public static int[] RS232Witchout232an485ConfigDeviceList = { 29, 1004, 1020, 1028, 1034, 1035, 1037, 1039, 1042, 1058, 1062, 1063, 1071, 1072, 1074 }; 
        public static int[] RS232Without485ConfigDeviceList = { 1006, 1016, 1017, 1019, 1021, 1022, 1023, 1024, 1077, 1029, 1030, 1031, 1032, 1033, 1034, 1035, 1036, 1058, 1065, 11033};
        public static int[] RS232485ToBusDevice = { 1013, 1014, 1018, 1027 };
        /// <summary>
        /// The set above without 1013.
        /// </summary>
        public static int[] RS232485ToBusDevice1 = { 1014, 1018, 1027 };
        public static int[] RS232JustHaveACconfigDeviceList = { 1004, 1020, 1034, 1035, 1040, 1058, 1062, 1071, 1074 };
        public static int[] RS232DeviceListForFH = { 1004 };
        public static int[] RS232DeviceListForRelay = { 1058 };
        /// <summary>
        /// Nested sets: each of the next two is a subset of the one before it.
        /// </summary>
        public static int[] RS232DeviceListHasCurtain = { 1037, 1042, 1063  };
        public static int[] RS232DeviceListHasCurtainPage = { 1042, 1063 };
        public static int[] RS232DeviceListHasCurtainCount = { 1063 };
        /// <summary>
        /// The set above without 1040. It splits into the next two sets plus 1004, which also has
        /// its own set above.
        /// </summary>
        public static int[] RS232HaveACIntervalDeviceTypeList = { 1004, 1020, 1034, 1035, 1058, 1062, 1071, 1074 };
        public static int[] RS232ACConfigType1DeviceTypeList = { 1020, 1034, 1058, 1062, 1071, 1074 };
        public static int[] RS232ACConfigWithAddress3 = { 1035 };
        public static int[] RS232ModeSamewithTableIDDeviceTypeList = { 1007,1008,1009,1013,1014,1016,1045,1062 };
    }
}
