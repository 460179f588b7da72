namespace ZalteRo
{
    /// <summary>
    /// DLP panels.
    /// </summary>
    public class DLPPanelDeviceTypeList
    {
        /// <summary>
        /// Every DLP panel type.
        /// </summary>
        public static int[] HDLDLPPanelDeviceTypeList = new int[] { 272, 273, 274, 275, 276, 277, 278, 279, 280, 281, 282, 283 };

        /// <summary>
        /// DLP panels with a colour display.
        /// </summary>
        public static int[] minColorDLPDeviceType = new int[] { 276, 277, 278, 279, 280, 281, 282, 283 };

        /// <summary>
        /// DLP panels with colourful pictures.
        /// </summary>
        public static int[] ColorfulDLPDeviceType = new int[] { 278, 279, 280, 281, 282, 283 };

        /// <summary>
        /// DLP panels with the newer fan-speed page.
        /// </summary>
        public static int[] minDLPWithNewWindDeviceType = new int[] { 277, 279, 281, 283 };

        /// <summary>
        /// DLP panels with the newer floor-heating setup.
        /// </summary>
        public static int[] mintNewDLPFHSetupDeviceType = new int[] { 281, 283 };

        /// <summary>
        /// DLP panels with three LCD keys.
        /// </summary>
        public static int[] RENVETO3PLCDDLP = new int[] { 274, 275 };

        /// <summary>
        /// DLP panel of the special key layout.
        /// </summary>
        public static int[] KulgerDLPDeviceType = new int[] { 282 };

        /// <summary>
        /// DLP panel of the special picture layout.
        /// </summary>
        public static int[] ZenroviaDLPDeviceType = new int[] { 283 };
    }
}
