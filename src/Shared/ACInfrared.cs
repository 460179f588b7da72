/*
 * Infrared-controlled air conditioner: runs the AC base constructor, then sets its own device type
 * and the AC display text ID.
 */
using System;

namespace Shared
{
    /// <summary>
    /// 空调红外控制
    /// </summary>
    [Serializable]
    public class ACInfrared:AC
    {

        public ACInfrared()
            : base()
        {
            Type = DeviceType.ACInfrared;
            DeviceTextID =  SimpleControl.R.MyInternationalizationString.AC;
        }
    }
}
