/*
 * Dimmable light channel record holding brightness, dimming times, level limits and user delay
 * times. Its MinClass override returns 0x07 when DALIModule is set and otherwise defers to the
 * Common value.
 */
using System;
using System.Xml.Serialization;

namespace Shared
{
    [Serializable]
    public class LightDimming : Common
    {

        public LightDimming()
            : base()
        {
            Type = DeviceType.LightDimming;
            DeviceTextID = SimpleControl.R.MyInternationalizationString.Lights;
        }
        #region 属性
        /// <summary>
        /// 当前LED亮度
        /// </summary>
        public Byte CurrentBrightness;

        /// <summary>
        /// LED调光高时间
        /// </summary>
        public Byte DelayTimeHeight;

        /// <summary>
        /// LED调光低时间
        /// </summary>
        public Byte DelayTimeLow;

        public Byte Minimum;
        public Byte MaxLevel;
        /// <summary>
        /// 设备是否支持调光
        /// </summary>
        public Boolean DimmingFunction;

        /// <summary>
        /// 上次开灯时的亮值
        /// </summary>
        public byte LastOpenBrightness = 100;


        /// <summary>
        /// 用户自定义调光的时间
        /// </summary>
        public byte CustomDelayTimeOpen = 0;
        /// <summary>
        /// Like CustomDelayTimeOpen, it starts at 0.
        /// </summary>
        public byte CustomDelayTimeClose = 0;


        public byte LinkLightStatus = 0;

        /// <summary>
        /// When true, MinClass returns the fixed 0x07 instead of the base value.
        /// </summary>
        public bool DALIModule = false;

        #endregion


        /// <summary>
        /// Inherited unchanged by LightMixDimming, so mixed dimmers follow the same DALIModule
        /// rule.
        /// </summary>
        public override byte MinClass
        {
            get
            {

                if (DALIModule)
                {
                    return 0x07;
                }
                else
                {
                    return base.MinClass;
                }
            }
        }

    }
}
