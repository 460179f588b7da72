/*
 * Groups panel device type codes by feature in static arrays, where one code can sit in many
 * lists. Some lists build on others: the new-mode list is 190 plus the HK list, and the HK list is
 * 191 plus the 194 list. The 36-button list holds only 182, and the 60-button list holds every
 * other code of the glass-key list. The show-time-and-temperature list is 182 and 185 plus the
 * standard list, and the standard list is 187 plus the 192 list.
 */
namespace ZalteRo
{
    /// <summary>
    /// The class has no access modifier, so it is internal. Its fields are public static and not
    /// readonly, so any code in the assembly can swap an array or change its entries.
    /// </summary>
    class EnviroNewDeviceTypeList
    {
        /// <summary>
        /// 玻璃键里列表
        /// </summary>
        public static int[] EnviroNewPanelDeviceTypeList = new int[] {182,185,187,190,191,192,193,194,199,9102,9103,9104,9106,9107,9108,9109,9112,9113,9114,9115,9116,9117,9118,9119,9120,19107,19116,19117 };
        /// <summary>
        /// 展示36按键的Panel
        /// </summary>
        public static int[] EnviroPanelHas36Buttons = new int[] {182 };
        /// <summary>
        /// 新模式玻璃面板
        /// </summary>
        public static int[] EnviroNewPanelWithNewModeDeviceTypeList = new int[] { 190, 191, 194, 199, 9102, 9103, 9106, 9108, 9109, 9112, 9113, 9114, 9118, 9119, 9120 };
        /// <summary>
        /// 新面板选择处理中
        /// </summary>
        public static int[] EnviroNewPanelHKNewVersionDeviceTypeList = new int[] { 191, 194, 199, 9102, 9103, 9106, 9108, 9109, 9112, 9113, 9114, 9118, 9119, 9120 };
        /// <summary>
        /// 新面板选择处理中
        /// </summary>
        public static int[] EnviroNewPanelHKNewVersionDeviceTypeList191 = new int[] { 191};

        /// <summary>
        /// The 199, 9106 and 9109 lists below share no code. Together with 194 they give exactly
        /// this list's 13 codes.
        /// </summary>
        public static int[] EnviroNewPanelHKNewVersionDeviceTypeList194 = new int[] { 194, 199, 9102, 9103, 9106, 9108, 9109, 9112, 9113, 9114, 9118, 9119, 9120 };

        /// <summary>
        /// This is the 9108 list below plus 199 itself.
        /// </summary>
        public static int[] EnviroNewPanelHKNewVersionDeviceTypeList199 = new int[] {199, 9103, 9108, 9113, 9119 };

        /// <summary>
        /// These three lists each start with the code they are named for, but the entries after it
        /// are not sorted.
        /// </summary>
        public static int[] EnviroNewPanelHKNewVersionDeviceTypeList9106 = new int[] { 9106, 9114, 9120 };
        public static int[] EnviroNewPanelHKNewVersionDeviceTypeList9108 = new int[] { 9108, 9103, 9113, 9119 };
        public static int[] EnviroNewPanelHKNewVersionDeviceTypeList9109 = new int[] {9109, 9102, 9112, 9118 };
        /// <summary>
        /// 有按键操作提示的设备列表
        /// </summary>
        public static int[] EnviroNewPanelHKNewVersionDeviceTypeListWithButtonClickHint = new int[] { 9102, 9103, 9106, 9108, 9109, 9112, 9113, 9114, 9118, 9119, 9120 };

        /// <summary>
        /// The light-sensing position list holds these codes without 192 and 9104. 9104 on its own
        /// forms the proximity-adjust list.
        /// </summary>
        public static int[] EnviroNewPanelDeviceType192= new int[] { 192,9104,9107,9115,9116,9117, 19107, 19116, 19117 };
        /// <summary>
        /// 冰晶按键面板 抑或
        /// </summary>
        public static int[] EnviroNewPanleBJYHVersionDeviceTypeList = new int[] { 193};
        /// <summary>
        /// 展示60按键的Panel
        /// </summary>
        public static int[] EnviroPanelHas60Buttons = new int[] { 185,187,190,191,192,193,194,199,9102, 9103, 9104, 9106, 9107, 9108, 9109, 9112, 9113, 9114, 9115, 9116, 9117, 9118, 9119, 9120, 19107, 19116, 19117 };
        /// <summary>
        /// 采用光感参数调节的Panel
        /// </summary>
        public static int[] EnviroPanelWithPorximityAdjustDeviceType = new int[] { 9104 };
        /// <summary>
        /// 液晶采用光感负责读写面板位置的Panel
        /// </summary>
        public static int[] EnviroPanelWithPostionReadDeviceType = new int[] { 9107, 9115, 9116, 9117, 19107, 19116, 19117 };
        /// <summary>
        /// 显示温湿度的页面
        /// </summary>
        public static int[] EnviroPanelShowTimeAndTemperature = new int[] {182,185,187,192,9104,9107,9115,9116,9117,19107, 19116, 19117 };

        /// <summary>
        /// 标准面板
        /// </summary>
        public static int[] EnviroPanelStanderDeviceTypeList = new int[] {187,192,9104,9107,9115,9116,9117,19107, 19116, 19117 };
        /// <summary>
        /// 该类型面板支持睡眠指令
        /// </summary>
        public static int[] EnviroPanelWithSleepFunction = new int[] { 192,193,194,199,9102, 9103, 9104, 9106, 9107, 9108, 9109, 9112, 9113, 9114, 9115, 9116, 9117, 9118, 9119, 9120, 19107, 19116, 19117 };
        /// <summary>
        /// 带机械开关的Panel
        /// </summary>
        public static int[] enviroPanelWithMechineSwitch = new int[] { 9112, 9113, 9114, 9118, 9119, 9120 };

        /// <summary>
        /// 该类型面板支持灵敏度设置
        /// </summary>
        public static int[] EnviroPanelWithSensitivityFucntion = new int[] { 9108, 9109, 9112, 9113, 9114, 9118, 9119, 9120 };



    }
}
