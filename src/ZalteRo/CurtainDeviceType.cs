namespace ZalteRo
{
    /// <summary>
    /// Curtain modules and motors.
    /// </summary>
    public class CurtainDeviceType
    {
        /// <summary>
        /// Every curtain type.
        /// </summary>
        public static int[] RENVETOCurtainModuleDeviceType = new int[] { 700, 701, 702, 703, 704, 705, 706, 707, 716, 5301 };

        /// <summary>
        /// Curtain modules with several curtain channels.
        /// </summary>
        public static int[] NormalCurtainG1DeviceType = new int[] { 700, 701, 702 };

        /// <summary>
        /// Single curtain motors.
        /// </summary>
        public static int[] NormalMotorCurtainDeviceType = new int[] { 703, 716, 5301 };

        /// <summary>
        /// Motor 716.
        /// </summary>
        public static int[] NormalMotorCurtainSpecialDeviceType716 = new int[] { 716 };

        /// <summary>
        /// Motor 5301.
        /// </summary>
        public static int[] NormalMotorCurtainSpecialDeviceType5301 = new int[] { 5301 };

        /// <summary>
        /// Roller blind motors.
        /// </summary>
        public static int[] RollerCurtainDeviceType = new int[] { 704, 705 };

        /// <summary>
        /// Curtain motors with preset positions.
        /// </summary>
        public static int[] ChuangMingCurtainDeviceType = new int[] { 706, 707 };

        /// <summary>
        /// Roller motor with preset positions.
        /// </summary>
        public static int[] ChuangMingRollerCurtainDeviceType = new int[] { 707 };
    }
}
