/*
 * Groups mini sensor device type codes by feature in public static arrays that are not readonly.
 * The lists overlap and nest, and within each list the entries are not sorted. The lux list holds
 * every general sensor code except 323 and 324. The constant-lux list lies wholly inside the lux
 * list. The 12-logic list is the constant-lux list without 326, 327 and 338.
 */
namespace ZalteRo
{
    /// <summary>
    /// The class has no access modifier, so it is internal.
    /// </summary>
    class MiniSenserDeviceTypeList
    {

        /// <summary>
        /// 传感器列表
        /// </summary>
        public static int[] SensorsDeviceTypeList = new int[] { 310, 311, 323, 324, 326, 327, 333, 334, 335, 341, 342, 1502, 338, 10310, 10311, 10333, 10341, 10342, 343,344,10343,10344 };
        /// <summary>
        /// 有内部光感的MS04列表
        /// </summary>
        public static int[] SensorsHasLuxDeviceTypeList = new int[] { 310, 311, 326, 327, 333, 334, 335, 338, 341, 342,1502, 10310, 10311, 10333, 343,344,10341,10342,10343,10344};
  
        /// <summary>
        /// 有内部恒值选项的传感器列表
        /// </summary>
        public static int[] SensorsHasConstLuxDeviceTypeList = new int[] { 326, 327, 334, 335, 338, 341,342,343,344,10341,10342,10343,10344 };
        /// <summary>
        /// 有温度的MS04列表
        /// </summary>
        public static int[] SensorsHasTemperatureDeviceTypeList = new int[] { 310, 333,341,342,10310,10333,10341,10342};

        /// <summary>
        /// 有超声波的MS04列表
        /// </summary>
        public static int[] SensorsHasULtrasonicDeviceTypeList = new int[] { 323, 327, 334, 338, 341, 343, 10341, 10343 };

        /// <summary>
        /// 有微波的MS04列表
        /// </summary>
        public static int[] SensorsHasMicrowaveDeviceTypeList = new int[] { 333,10333 };

        /// <summary>
        /// 有内部湿度区分的MS04界面
        /// </summary>
        public static int[] SensorsWithHumidityDeviceTypeList = new int[] { 310,10310 };

        /// <summary>
        /// 可以设置灵敏度的MS04列表
        /// </summary>
        public static int[] SensorSetSensitivityAS10 = new int[] { 326, 327,338 };

        /// <summary>
        /// MASLA类型的设备列表
        /// </summary>
        public static int[] SensorMASLADeviceTypeList = new int[] { 311, 10311 };

        /// <summary>
        /// 特殊12逻辑传感器列表  常闭和时间不启用设置
        /// </summary>
        public static int[] SensorWith12LogicDeviceTypeList = new int[] { 334, 335, 341, 342,343,344,10341,10342,10343,10344 };

        /// <summary>
        /// DeviceTypeList338的设备页面
        /// </summary>
        public static int[] specialDeviceTypeLits338 = new int[] {338};

        /// <summary>
        /// DeviceTypeList1502的设备页面
        /// </summary>
        public static int[] specialDeviceTypeLits1502 = new int[] { 1502 };

    }
}
