using System;

namespace ZalteRo
{
    /// <summary>
    /// Screen settings of a panel: backlight level and time before it dims, the page to go to and
    /// after how long, and the key click sound (1 = on).
    /// </summary>
    [Serializable]
    public partial class OtherInfo
    {
        public byte bytBacklightTime;
        public byte bytBacklight;
        public byte bytGotoPage;
        public byte bytGotoTime;
        public byte SoundClick;
    }
}
