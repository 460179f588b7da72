/*
 * Light record with brightness and dimming delay bytes, RGBW and two CT status bytes, and an ID
 * string built from the subnet, device and loop numbers.
 */
using System;

namespace Shared
{
    [Serializable]
    public class LightLogic : Common
    {
        public LightLogic()
            : base()
        {
            Type = DeviceType.LightLogic;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.Lights;
        }

        /// <summary>
        /// 设备是否支持调光
        /// </summary>
        public Boolean DimmingFunction;

        /// <summary>
        /// 上次开灯时的亮值
        /// </summary>
        public byte LastOpenBrightness = 0;

        public byte CurrentBrightness = 0;

        /// <summary>
        /// 用户自定义调光的时间
        /// </summary>
        public byte CustomDelayTimeOpen = 0;
        /// <summary>
        /// Starts at 0, like CustomDelayTimeOpen.
        /// </summary>
        public byte CustomDelayTimeClose = 0;

        public byte DelayTimeHeigh = 0;
        public byte DelayTimeLow = 0;

        /// <summary>
        /// The R, G, B and W bytes start at 254, while both CT bytes start at 0.
        /// </summary>
        public byte RStatus = 254;
        public byte GStatus = 254;
        public byte BStatus = 254;
        public byte WStatus = 254;
        public byte CTHStatus = 0;
        public byte CTLStatus = 0;

        /// <summary>
        /// Joins the unpadded numbers with underscores, so 1, 20, 3 give 1_20_3, the same format as
        /// LightSwitch.CommonLoopID.
        /// </summary>
        public string LightDimmingID
        {
            get
            {
                return SubnetID.ToString() + "_" + DeviceID.ToString() + "_" + LoopID.ToString();
            }
        }
    }
}
