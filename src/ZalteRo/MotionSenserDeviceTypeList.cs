using System;

namespace ZalteRo{
    /// <summary>
    /// Each array holds the device-type codes that support one capability. A device gets a setting
    /// only when its code is in that array, so a missing code hides the setting. The arrays are
    /// independent, and adding a model means adding its code to every list it belongs in.
    /// </summary>
    class MotionSenserDeviceTypeList
    {
        /// <summary>
        /// This list holds only 133, though the capability lists below cover many more codes.
        /// </summary>
        public static Int32[] SensorsDeviceTypeList = new int[] { 133 };
               /// <summary>
               /// Code 128 is listed only in this table, so for that model no other capability in
               /// this class applies.
               /// </summary>
               public static Int32[] SensorsDeviceTypeMaxSensitiviryWith114 = new int[]
                    {   120,//Omnidirectional Ultrasonic Motion Sensor - 12m
                        122,//Omnidirectional Ultrasonic Motion Detector - 6m
                        123,//Ultrasonic Motion Sensor for Industry - 12m
                        125,//Ultra-slim Infrared Motion Sensor- Recessed
                        126,//Ultra-slim Ultrasonic Motion Sensor- Recessed
                        127,//Infrared & Ultrasonic Motion Sensor- Recessed
                        128,//Traditional Infrared Motion Sensor
                        129,//Ultra-slim Infrared Motion Sensor- Surface Mounted
                        130,//Ultra-slim Ultrasonic Motion Sensor- Recessed
                        131,//Infrared & Ultrasonic Motion Sensor- Surface Mounted
                        132,//Microwave Wall Motion Sensor
                        133,//Microwave Ceiling Motion Sensor
                        138,//Microwave Wall Motion Sensor with Alert/Security
                        139,//Microwave Ceiling Motion Sensor with Alert/Security
                    };

                     /// <summary>
                     /// Codes 123, 128 and 130 are in the max-sensitivity list but not in this one,
                     /// so those models are offered no preset modes.
                     /// </summary>
                     public static Int32[] SensorsDeviceTypeHasPresetModeDeviceType = new int[]
                    {   120,//Omnidirectional Ultrasonic Motion Sensor - 12m
                        122,//Omnidirectional Ultrasonic Motion Detector - 6m
                        125,//Ultra-slim Infrared Motion Sensor- Recessed
                        126,//Ultra-slim Ultrasonic Motion Sensor- Recessed
                        127,//Infrared & Ultrasonic Motion Sensor- Recessed
                        129,//Ultra-slim Infrared Motion Sensor- Surface Mounted
                        131,//Infrared & Ultrasonic Motion Sensor- Surface Mounted
                        132,//Microwave Wall Motion Sensor
                        133,//Microwave Ceiling Motion Sensor
                        138,//Microwave Wall Motion Sensor with Alert/Security
                        139//Microwave Ceiling Motion Sensor with Alert/Security                      
                    };
                          public static Int32[] SensorsDeviceTypeHasPartyMasterDeviceType = new int[]
                    {   120,//Omnidirectional Ultrasonic Motion Sensor - 12m
                        122,//Omnidirectional Ultrasonic Motion Detector - 6m
                        123,//Ultrasonic Motion Sensor for Industry - 12m
                        125,//Ultra-slim Infrared Motion Sensor- Recessed
                        126,//Ultra-slim Ultrasonic Motion Sensor- Recessed
                        127,//Infrared & Ultrasonic Motion Sensor- Recessed
                        129,//Ultra-slim Infrared Motion Sensor- Surface Mounted
                        130,//Ultra-slim Ultrasonic Motion Sensor- Recessed
                        131,//Infrared & Ultrasonic Motion Sensor- Surface Mounted
                        132,//Microwave Wall Motion Sensor
                        133,//Microwave Ceiling Motion Sensor
                        138,//Microwave Wall Motion Sensor with Alert/Security
                        139//Microwave Ceiling Motion Sensor with Alert/Security                       
                    };
                        /// <summary>
                        /// Code 120 is the only entry of SensorsDeviceTypeHasPartyMasterDeviceType
                        /// that is left out here, so it gets the party setting but not this delay.
                        /// </summary>
                        public static Int32[] SensorDeviceTypeHas18HourDelayDeviceType = new int[]
                    {   
                        122,//Omnidirectional Ultrasonic Motion Detector - 6m
                           123,//Ultrasonic Motion Sensor for Industry - 12m
                        125,//Ultra-slim Infrared Motion Sensor- Recessed
                        126,//Ultra-slim Ultrasonic Motion Sensor- Recessed
                        127,//Infrared & Ultrasonic Motion Sensor- Recessed
                        129,//Ultra-slim Infrared Motion Sensor- Surface Mounted
                            130,//Ultra-slim Ultrasonic Motion Sensor- Recessed
                        131,//Infrared & Ultrasonic Motion Sensor- Surface Mounted
                        132,//Microwave Wall Motion Sensor
                        133,//Microwave Ceiling Motion Sensor
                        138,//Microwave Wall Motion Sensor with Alert/Security
                        139//Microwave Ceiling Motion Sensor with Alert/Security 
                    };
                               /// <summary>
                               /// This list uses a separate code range: 80, 90, 95, 97, 98 and 99
                               /// appear in no other table here, and 120 is the only code it shares
                               /// with them. Changing 120's entry here affects a different delay
                               /// setting than its entry in the 18-hour list.
                               /// </summary>
                               public static Int32[] SensorDeviceTypeDelayWith3600DeviceType = new int[]
                    {   80,//Installation Infrared Motion Sensor-12m
                        90 ,//12m Omnidirectional Ultrasonic Motion Sensor-12m
                        95,//Ceiling Infrared Illuminance Detector- 5.8m
                        97,//Ceiling Motion/Illuminance Sensor- 8m
                        98,//Adjustable Infrared Motion/Illuminance Sensor- 12m
                        99,//Installation Infrared Motion/Illuminance Sensor- 16m
                        120//Omnidirectional Ultrasonic Motion Sensor-12m
                    };
                                  /// <summary>
                                  /// Only these six codes get status reporting. The list is a
                                  /// subset of both the preset and party lists.
                                  /// </summary>
                                  public static Int32[] SensorsDeviceTypeHasStatusDeviceType = new int[]
                    {   126,//Ultra-slim Ultrasonic Motion Sensor- Recessed
                        127,//Infrared & Ultrasonic Motion Sensor- Recessed
                        132,//Microwave Wall Motion Sensor
                        133,//Microwave Ceiling Motion Sensor
                        138,//Microwave Wall Motion Sensor with Alert/Security
                        139//Microwave Ceiling Motion Sensor with Alert/Security       
                    };

                          /// <summary>
                          /// 138 and 139 appear in every capability list except the 3600 delay
                          /// list. Adding a code here does not add it to the others.
                          /// </summary>
                          public static Int32[] SensorsDeviceTypeWithSercurity = new int[]
                    {
                          
                        138,//Microwave Wall Motion Sensor with Alert/Security
                        139//Microwave Ceiling Motion Sensor with Alert/Security       
                    };
    }
}
